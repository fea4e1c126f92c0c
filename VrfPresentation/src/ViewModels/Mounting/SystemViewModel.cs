/*
 * Keeps a mounting-plan system as an ordered list of sheets (SystemPart) plus a list of
 * connectors, and hands out per-type letter ids. Elements sit in the system's shared collections
 * and belong to a sheet only through their ViewModelContainer, so every sheet query filters those
 * collections. The Record methods put edits on the ActionManager, mostly inside one transaction
 * with calculations suspended and resumed, so each is a single undo step. After each model
 * calculation, every unit is checked against the heights its routes reach. The nested SystemPart
 * holds each sheet's selection, building plan, scale and rotation, and raises the events views use
 * to follow additions and removals.
 */
namespace Vrf.Presentation.ViewModels.Mounting
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Input;
    using Vrf.Actions;
    using Vrf.Actions.Input;
    using Vrf.Core;
    using Vrf.Dxf;
    using Vrf.Presentation.Actions;
    using Vrf.Presentation.Actions.Mounting;
    using Vrf.Presentation.Restrictions;

    /// <summary>
    /// A system drawn as a mounting plan on the building layout. The plan is made of parts
    /// (sheets, usually one per floor); every element lives on one part, and routes that go from
    /// one part to another meet at connectors.
    /// </summary>
    public sealed class SystemViewModel : SystemViewModelBase
    {
        /// <summary>
        /// Changed only by the methods here; outside code sees it through the read-only wrapper, so
        /// parts can't be added or removed around InsertSystemPart and RemoveSystemPart.
        /// </summary>
        private readonly ObservableCollection<SystemPart> _systemParts;
        private readonly ReadOnlyObservableCollection<SystemPart> _readOnlySystemParts;
        /// <summary>
        /// Connectors live here rather than on a part; AllViewModels and SystemPart.ViewModels add
        /// them to the plan's other elements.
        /// </summary>
        private readonly ObservableCollection<CommunicationConnectorViewModel> _communicationConnectors;
        private readonly ReadOnlyObservableCollection<CommunicationConnectorViewModel> _readOnlyCommunicationConnectors;
        /// <summary>
        /// One set of taken ids per Type key. A subtype passed as the key gets its own set, so two
        /// related types can both hold "A".
        /// </summary>
        private readonly Dictionary<Type, HashSet<string>> _ids = new Dictionary<Type, HashSet<string>>();

        /// <summary>
        /// Null only before the first part exists or after the last one is removed;
        /// InsertSystemPart and RemoveSystemPart keep it set otherwise.
        /// </summary>
        private SystemPart _activeSystemPart;
        /// <summary>
        /// Kept so the setter can clear IsRoot on the previous unit before flagging the new one.
        /// </summary>
        private UnitViewModel _rootUnit;
        private bool _unitsMinSizeEnabled;
        private bool _solenoidActualSize;
        private bool _showInstallationSpace;
        private bool _showMaintenanceArea;

        public SystemViewModel()
            : this(true)
        {
        }

        /// <param name="createSystemPart">Whether the plan starts with one empty part.</param>
        public SystemViewModel(bool createSystemPart)
            : this(new SystemModel(), createSystemPart)
        {
        }

        public SystemViewModel(SystemModel systemModel)
            : this(systemModel, true)
        {
        }

        public SystemViewModel(SystemModel systemModel, bool createSystemPart)
            : base(systemModel)
        {
            // Every system made through this view model is marked as a mounting system, including
            // one whose SystemModel is passed in.
            Model.SystemType = SystemType.Mounting;
            _systemRestrictions = new MountingViewModelRestrictions(this);
            // The collections must exist before CreateSystemPart below, which reads
            // _systemParts.Count for the name and the index.
            _systemParts = new ObservableCollection<SystemPart>();
            _readOnlySystemParts = new ReadOnlyObservableCollection<SystemPart>(_systemParts);
            _communicationConnectors = new ObservableCollection<CommunicationConnectorViewModel>();
            _readOnlyCommunicationConnectors = new ReadOnlyObservableCollection<CommunicationConnectorViewModel>(_communicationConnectors);

            // Callers that rebuild a saved plan can pass false and add their own parts, so no
            // extra empty sheet appears.
            if (createSystemPart)
            {
                CreateSystemPart();
            }
        }

        /// <summary>
        /// Gives the legacy model behind the system; a null view model yields null instead of
        /// throwing.
        /// </summary>
        public static explicit operator LanriDor.TSystem(SystemViewModel systemViewModel)
        {
            return (systemViewModel != null) ? systemViewModel.Model.LegacyModel : null;
        }

        #region Properties

        [Browsable(false)]
        public ReadOnlyObservableCollection<SystemPart> SystemParts
        {
            get { return _readOnlySystemParts; }
        }

        [Browsable(false)]
        public SystemPart ActiveSystemPart
        {
            get { return _activeSystemPart; }
        }

        [Browsable(false)]
        public ReadOnlyObservableCollection<CommunicationConnectorViewModel> CommunicationConnectors
        {
            get { return _readOnlyCommunicationConnectors; }
        }

        /// <summary>
        /// Every element of the plan: those on the parts and the connectors.
        /// </summary>
        [Browsable(false)]
        public IEnumerable<SystemElementViewModel> AllViewModels
        {
            // Contains skips a connector that is already in ViewModels, so an element never
            // appears twice. Each connector triggers a search of ViewModels, and the whole
            // sequence is rebuilt on every enumeration.
            get { return ViewModels.Concat(_communicationConnectors.Where(c => !ViewModels.Contains(c))); }
        }

        /// <summary>
        /// The unit the routes are measured from; only it has IsRoot set.
        /// </summary>
        [Browsable(false)]
        public UnitViewModel RootUnit
        {
            get { return _rootUnit; }
            set
            {
                if (!ReferenceEquals(_rootUnit, value))
                {
                    // Clearing the old flag first keeps at most one unit marked as root through
                    // this setter. Setting null clears the old root and leaves no unit marked.
                    if (_rootUnit != null)
                        _rootUnit.IsRoot = false;

                    _rootUnit = value;

                    if (_rootUnit != null)
                        _rootUnit.IsRoot = true;

                    NotifyPropertyChanged("RootUnit");
                }
            }
        }

        [Browsable(false)]
        public bool UnitsMinSizeEnabled
        {
            get { return _unitsMinSizeEnabled; }
            set
            {
                if (_unitsMinSizeEnabled != value)
                {
                    _unitsMinSizeEnabled = value;
                    NotifyPropertyChanged("UnitsMinSizeEnabled");
                }
            }
        }

        [Browsable(false)]
        public bool SolenoidActualSize
        {
            get { return _solenoidActualSize; }
            set
            {
                if (_solenoidActualSize != value)
                {
                    _solenoidActualSize = value;
                    NotifyPropertyChanged("SolenoidActualSize");
                }
            }
        }

        [Browsable(false)]
        public bool ShowInstallationSpace
        {
            get { return _showInstallationSpace; }
            set
            {
                if (_showInstallationSpace != value)
                {
                    _showInstallationSpace = value;
                    NotifyPropertyChanged("ShowInstallationSpace");
                }
            }
        }

        [Browsable(false)]
        public bool ShowMaintenanceArea
        {
            get { return _showMaintenanceArea; }
            set
            {
                if (_showMaintenanceArea != value)
                {
                    _showMaintenanceArea = value;
                    NotifyPropertyChanged("ShowMaintenanceArea");
                }
            }
        }

        #endregion

        #region System parts

        /// <summary>
        /// Adds an empty part at the end; the first part made becomes the active one.
        /// </summary>
        public SystemPart CreateSystemPart()
        {
            // Inserting at Count appends. With no part yet, InsertSystemPart also makes the new
            // part active.
            return CreateAndInsertSystemPart(_systemParts.Count);
        }

        /// <summary>
        /// An index past the end is clamped to Count by InsertSystemPart; a negative index makes
        /// ObservableCollection.Insert throw ArgumentOutOfRangeException.
        /// </summary>
        public SystemPart CreateAndInsertSystemPart(int index)
        {
            // The name is picked before the insert, so the count it starts from doesn't include
            // this part yet.
            var systemPart = new SystemPart(this) { Name = GetAvailableSystemPartName() };
            InsertSystemPart(systemPart, index);
            return systemPart;
        }

        /// <summary>
        /// Removes the part with everything on it. When it was the active part, the first part left
        /// becomes active.
        /// </summary>
        public void RemoveSystemPart(SystemPart systemPart)
        {
            // ToList takes a snapshot first, because RemoveViewModel takes each element out of the
            // system's collection while the loop runs.
            foreach (var element in ViewModels.Where(vm => vm.ViewModelContainer == systemPart).ToList())
            {
                systemPart.RemoveViewModel(element);
            }

            // Connectors aren't in ViewModels, so they need their own pass; removing them also
            // drops them from _communicationConnectors.
            foreach (var connector in _communicationConnectors.Where(c => c.ViewModelContainer == systemPart).ToList())
            {
                RemoveCommunicationConnector(connector);
            }

            _systemParts.Remove(systemPart);

            // The part is already out of the list here, so FirstOrDefault picks a remaining part.
            // The active part becomes null when none is left.
            if (_activeSystemPart == systemPart)
            {
                SetActiveSystemPart(_systemParts.FirstOrDefault());
            }
        }

        /// <summary>
        /// Null is accepted. PropertyChanged fires only on a real change, so activating the active
        /// part again does nothing.
        /// </summary>
        public void SetActiveSystemPart(SystemPart systemPart)
        {
            if (_activeSystemPart != systemPart)
            {
                _activeSystemPart = systemPart;
                NotifyPropertyChanged("ActiveSystemPart");
            }
        }

        /// <summary>
        /// One undo step adds a new empty part.
        /// </summary>
        public void RecordCreateSystemPartAction()
        {
            // Made and named at record time, so redo inserts the same object with the same name
            // and undo's RemoveSystemPart removes that object.
            var systemPart = new SystemPart(this) { Name = GetAvailableSystemPartName() };
            int index = _systemParts.Count;
            // The index is captured now. Undoing a removal elsewhere can't shift where this part
            // goes back, because InsertSystemPart clamps to the current count.
            RecordInvokeAction(() => InsertSystemPart(systemPart, index), () => RemoveSystemPart(systemPart));
        }

        /// <summary>
        /// One undo step removes the part with everything on it; undo puts the part back at its
        /// place and records every element back on it.
        /// </summary>
        public void RecordRemoveSystemPartAction(SystemPart systemPart)
        {
            using (var transaction = ActionManager.CreateTransaction())
            {
                RecordSuspendCalculationsAction();

                // Routes are recorded first, then items, then connectors, then the part itself.
                // Each pass takes a ToList snapshot because the recorded actions change ViewModels
                // while the loop runs.
                foreach (var communication in ViewModels.OfType<CommunicationViewModel>().Where(vm => vm.ViewModelContainer == systemPart).ToList())
                {
                    ActionManager.RecordAction(new RemoveCommunicationViewModelAction(this, systemPart, communication));
                }

                foreach (var item in ViewModels.OfType<ItemViewModelBase>().Where(vm => vm.ViewModelContainer == systemPart).ToList())
                {
                    RecordRemoveVrfItemAction(systemPart, item);
                }

                // A connector's removal is recorded with this part as its place, so undoing it can
                // put the connector back on the same sheet.
                foreach (var connector in _communicationConnectors.Where(c => c.ViewModelContainer == systemPart).ToList())
                {
                    ActionManager.RecordAction(new RemoveCommunicationConnectorAction(systemPart, connector));
                }

                // Read before the part is removed, so undo reinserts it at its old position. For
                // parts "1","2","3", removing "2" records index 1.
                int index = _systemParts.IndexOf(systemPart);
                RecordInvokeAction(() => RemoveSystemPart(systemPart), () => InsertSystemPart(systemPart, index));

                RecordResumeCalculationsAction();
                transaction.Commit();
            }
        }

        private void InsertSystemPart(SystemPart systemPart, int index)
        {
            // Math.Min turns any index past the end into an append. For 3 parts, index 7 inserts
            // at 3.
            _systemParts.Insert(Math.Min(index, _systemParts.Count), systemPart);

            // The first part ever inserted becomes active. The first part inserted after the last
            // one was removed becomes active too.
            if (_activeSystemPart == null)
            {
                SetActiveSystemPart(systemPart);
            }
        }

        /// <summary>
        /// A new part is named by the first free number.
        /// </summary>
        private string GetAvailableSystemPartName()
        {
            // Counting starts one past the number of parts and goes up until no part has that
            // name. Parts "1" and "3" give Count 2, so "3" is tried, found taken, and "4" is
            // returned. Parts "2" and "3" also give "4", even though "1" is free.
            int counter = _systemParts.Count + 1;
            string name;
            do
            {
                name = (counter++).ToString(CultureInfo.CurrentCulture);
            }
            while (_systemParts.Any(part => part.Name == name));

            return name;
        }

        #endregion

        #region Connectors

        /// <summary>
        /// Puts the connector on the part and in the system's connector list.
        /// </summary>
        public void AddCommunicationConnector(CommunicationConnectorViewModel connectorViewModel, SystemPart systemPart)
        {
            // Only the connector is checked. A null systemPart is allowed: the connector joins the
            // system without a part and no ViewModelAdded event is raised.
            if (connectorViewModel == null)
                throw new ArgumentNullException("connectorViewModel");

            // The container is set before AddToSystem and before the event, so handlers already
            // see which part holds the connector.
            connectorViewModel.ViewModelContainer = systemPart;
            connectorViewModel.AddToSystem(this);
            _communicationConnectors.Add(connectorViewModel);
            if (systemPart != null)
            {
                systemPart.OnViewModelAdded(connectorViewModel);
            }
        }

        public void RemoveCommunicationConnector(CommunicationConnectorViewModel connectorViewModel)
        {
            // Remove returns false for a connector that isn't listed, so a second call or an
            // unknown connector does nothing at all.
            if (_communicationConnectors.Remove(connectorViewModel))
            {
                connectorViewModel.RemoveFromSystem(this);
                // Read after RemoveFromSystem. The connector's container isn't cleared here, so
                // the part it was on still gets ViewModelRemoved.
                var systemPart = connectorViewModel.SystemPart;
                if (systemPart != null)
                {
                    systemPart.OnViewModelRemoved(connectorViewModel);
                }
            }
        }

        public void RecordAddCommunicationConnectorAction(CommunicationConnectorViewModel connectorViewModel, SystemPart systemPart)
        {
            // Records one action outside any transaction. Callers that need several steps to undo
            // together open their own transaction, as RecordSplitPipeByConnectorAction does.
            ActionManager.RecordAction(new AddCommunicationConnectorAction(systemPart, connectorViewModel));
        }

        public void RecordRemoveCommunicationConnectorAction(CommunicationConnectorViewModel connectorViewModel)
        {
            ActionManager.RecordAction(new RemoveCommunicationConnectorAction(connectorViewModel.SystemPart, connectorViewModel));
        }

        /// <summary>
        /// Cuts the pipe at the point and carries one half over to another part: a pipe connector
        /// is put at the cut on both parts, and the upstream (outdoor side) or the downstream half
        /// moves to the target part. One undo step.
        /// </summary>
        public void RecordSplitPipeByConnectorAction(PipeViewModel pipeViewModel, Point2D worldPoint, SystemPart targetSystemPart, bool upstream)
        {
            // Read before the split, because the halves made by the split start on this part and
            // the moved one is carried off from here.
            var sourceSystemPart = pipeViewModel.SystemPart;
            using (var transaction = ActionManager.CreateTransaction())
            {
                RecordSuspendCalculationsAction();

                // Recorded before anything else, so FirstVisual and SecondVisual exist for the
                // connection steps below. The connector is attached to first.EndPoint2 and
                // second.EndPoint1, so those are the two ends that meet at the cut.
                var splitAction = new SplitCommunicationAction(this, sourceSystemPart, pipeViewModel, worldPoint);
                ActionManager.RecordAction(splitAction);

                var first = (PipeViewModel)splitAction.FirstVisual;
                var second = (PipeViewModel)splitAction.SecondVisual;

                // The state tells which end of the first half points at the outdoor unit.
                bool firstIsUpstream = first.HasValidDirection ? first.GetOutdoorSideItem() == first.EndPoint1.Item : true;
                // With upstream true and the first half running from the outdoor side,
                // firstIsUpstream is true and the first half moves. With upstream false, the
                // second half moves. A first half without a valid direction counts as upstream.
                var moved = upstream == firstIsUpstream ? first : second;

                // Only one connector is recorded, on the target part, and both halves are joined
                // to it. Elevation 0 means passing it adds no height in CheckRouteHeights.
                var connector = new PipeConnectorViewModel { Location = worldPoint, Elevation = 0 };
                RecordAddCommunicationConnectorAction(connector, targetSystemPart);
                RecordConnectAction(connector, first.EndPoint2);
                RecordConnectAction(connector, second.EndPoint1);

                // When the target is the source part, the split still leaves a connector at the
                // cut and nothing moves.
                if (targetSystemPart != sourceSystemPart)
                {
                    ActionManager.RecordAction(new ChangeSystemPartAction(moved, sourceSystemPart, targetSystemPart));
                }

                RecordResumeCalculationsAction();
                RecordSaveCurrentActiveSystemAction();
                transaction.Commit();
            }
        }

        #endregion

        #region Ids

        /// <summary>
        /// The first free letter id (A to Z, then AA to ZZ) for elements of the type in this
        /// system; it is taken at once. Project connectors take theirs from the project.
        /// </summary>
        public string GetId(Type type)
        {
            // Project connectors draw from the project's pool, so partners in different systems
            // can share one id. Without a project they fall back to this system's set.
            if (typeof(IProjectConnector).IsAssignableFrom(type) && Project != null)
                return Project.GetId(type);

            var ids = GetIds(type);
            // HashSet.Add returns true only for a new entry, so each test also claims the letter.
            // With "A" and "B" taken, "C" is returned and marked taken.
            for (var alpha = 'A'; alpha <= 'Z'; alpha++)
            {
                var letter = alpha.ToString(CultureInfo.InvariantCulture);
                if (ids.Add(letter))
                    return letter;
            }

            // Reached only when all 26 single letters are taken. Pairs go AA, AB … AZ, BA …, so
            // with AA taken, AB comes next.
            for (var alpha1 = 'A'; alpha1 <= 'Z'; alpha1++)
            {
                for (var alpha2 = 'A'; alpha2 <= 'Z'; alpha2++)
                {
                    var letter = string.Format("{0}{1}", alpha1, alpha2);
                    if (ids.Add(letter))
                        return letter;
                }
            }

            // After 26 single letters and 676 pairs (702 ids) of one type are taken, no id is left
            // and this throws.
            throw new InvalidOperationException("Any free id");
        }

        /// <summary>
        /// Marks the id as taken; false when it already was (or is null).
        /// </summary>
        public bool LockId(Type type, string id)
        {
            // A null id never marks anything, so loading an element without an id reports false
            // and changes no set.
            if (id == null)
                return false;

            if (typeof(IProjectConnector).IsAssignableFrom(type) && Project != null)
                return Project.LockId(type, id);

            // False tells the caller the id was already taken in this type's set.
            return GetIds(type).Add(id);
        }

        /// <summary>
        /// Frees the id so GetId can hand it out again. With A, B and C taken, releasing B makes
        /// the next GetId return "B". Returns false for an id that wasn't taken.
        /// </summary>
        public bool ReleaseId(Type type, string id)
        {
            if (id == null)
                return false;

            if (typeof(IProjectConnector).IsAssignableFrom(type) && Project != null)
                return Project.ReleaseId(type, id);

            return GetIds(type).Remove(id);
        }

        /// <summary>
        /// Sets are made on first use, so a type that was never seen reads as having no ids taken.
        /// </summary>
        private HashSet<string> GetIds(Type type)
        {
            HashSet<string> ids;
            if (!_ids.TryGetValue(type, out ids))
            {
                ids = new HashSet<string>();
                _ids.Add(type, ids);
            }

            return ids;
        }

        #endregion

        #region Recording

        public void RecordAddViewModelAction(SystemElementViewModel viewModel)
        {
            // New elements go to whichever part is active at record time.
            RecordAddViewModelAction(ActiveSystemPart, viewModel);
        }

        public void RecordRemoveViewModelAction(SystemElementViewModel viewModel)
        {
            // Removal is recorded against the element's own container, so the element can come
            // back to the part it was on.
            RecordRemoveViewModelAction(viewModel.ViewModelContainer, viewModel);
        }

        /// <summary>
        /// Moves the item between two places, with the given route points (or all its route ends).
        /// </summary>
        public void RecordMoveItemAction(ItemViewModel item, Point2D startLocation, Point2D endLocation, IEnumerable<CommunicationPointViewModel> points = null)
        {
            // ToList copies the sequence once, so later changes to what the caller passed don't
            // change the recorded action. Null is passed on as null.
            ActionManager.RecordAction(new MoveItemFromToAction(item, startLocation, endLocation, points == null ? null : points.ToList()));
        }

        public void RecordCommunicationPointAction(CommunicationPointViewModel communicationPoint, Point2D startLocation, Point2D endLocation)
        {
            ActionManager.RecordAction(new MoveCommunicationPointAction(communicationPoint, startLocation, endLocation));
        }

        public void RecordSplitCommunicationAction(CommunicationViewModel target, Point2D splitPoint)
        {
            // The split is recorded on the route's own part.
            ActionManager.RecordAction(new SplitCommunicationAction(this, target.SystemPart, target, splitPoint));
        }

        public void RecordChangeSystemPartAction(SystemElementViewModel target, SystemPart toSystemPart)
        {
            // The cast throws InvalidCastException when the element's container isn't a
            // SystemPart. A null container records a move from null.
            ActionManager.RecordAction(new ChangeSystemPartAction(target, (SystemPart)target.ViewModelContainer, toSystemPart));
        }

        public override void RecordRemoveFloorAction(FloorViewModel floorViewModel)
        {
            using (var transaction = ActionManager.CreateTransaction())
            {
                // Units on the floor lose it, and parts whose default floor it is lose it, before
                // the floor's own removal is recorded. Undo, run in reverse, restores the floor
                // first and then these references.
                foreach (UnitViewModel unit in ViewModels.OfType<UnitViewModel>())
                {
                    if (unit.Floor == floorViewModel)
                    {
                        RecordSetPropertyAction(unit, "Floor", null, null);
                    }
                }

                foreach (SystemPart systemPart in SystemParts.Where(part => part.DefaultFloor == floorViewModel))
                {
                    RecordSetPropertyAction(systemPart, "DefaultFloor", null, null);
                }

                ActionManager.RecordAction(new RemoveFloorAction(this, floorViewModel));

                transaction.Commit();
            }
        }

        #endregion

        /// <summary>
        /// The height between the lowest and the highest indoor unit; 0 with fewer than two.
        /// </summary>
        public float GetMaxIDUHeightDiff()
        {
            // Elevations are read from all indoor units, whatever part they are on.
            var elevations = IndoorViewModels.Cast<IUnitViewModel>().Select(unit => unit.Elevation).ToList();
            // Fewer than two units gives 0, which also avoids Max on an empty list. Elevations
            // 2.5, 0 and 4 give 4 - 0 = 4.
            return elevations.Count < 2 ? 0f : (float)(elevations.Max() - elevations.Min());
        }

        /// <summary>
        /// How far the highest indoor unit stands above the outdoor unit (0 when none is above).
        /// </summary>
        public float GetWorstCaseAboveOU()
        {
            double outdoorElevation;
            if (!TryGetOutdoorElevation(out outdoorElevation))
                return 0f;

            // The extra 0 keeps the result at least 0 and gives 0 with no indoor units. Outdoor at
            // 10 and indoors at 12 and 7 give differences 2 and -3, so the result is 2.
            return (float)IndoorViewModels.Cast<IUnitViewModel>().Select(unit => unit.Elevation - outdoorElevation).Concat(new[] { 0d }).Max();
        }

        /// <summary>
        /// How far the lowest indoor unit lies below the outdoor unit (0 when none is below).
        /// </summary>
        public float GetWorstCaseBelowOU()
        {
            double outdoorElevation;
            if (!TryGetOutdoorElevation(out outdoorElevation))
                return 0f;

            // Same data as the value above, turned around: outdoor at 10 and indoors at 12 and 7
            // give -2 and 3, so 3 is returned.
            return (float)IndoorViewModels.Cast<IUnitViewModel>().Select(unit => outdoorElevation - unit.Elevation).Concat(new[] { 0d }).Max();
        }

        /// <summary>
        /// The root unit's elevation, or the first outdoor unit's when no root is set.
        /// </summary>
        private bool TryGetOutdoorElevation(out double elevation)
        {
            // A root that isn't an outdoor unit is ignored in favour of the first outdoor unit.
            // With no outdoor unit, the method returns false and both callers report 0.
            var outdoor = (IUnitViewModel)(RootUnit as OutdoorViewModel) ?? OutdoorViewModels.FirstOrDefault();
            elevation = outdoor != null ? outdoor.Elevation : 0;
            return outdoor != null;
        }

        public void SetRootUnit(UnitViewModel unit)
        {
            RootUnit = unit;
        }

        /// <summary>
        /// The first outdoor unit becomes the root unit.
        /// </summary>
        public void SetDefaultRootUnit()
        {
            // With no outdoor unit this sets null, which also clears IsRoot on any unit that was
            // root before.
            RootUnit = ViewModels.OfType<OutdoorViewModel>().FirstOrDefault();
        }

        #region Clearing

        protected override void DeleteTexts()
        {
            // Each text's removal is recorded against its own container, so undo puts it back on
            // its part. The snapshot keeps the loop valid while texts are removed.
            foreach (TextViewModel textViewModel in DrawingElements.OfType<TextViewModel>().ToList())
            {
                RecordRemoveDrawingElementViewModelAction(textViewModel.ViewModelContainer, textViewModel);
            }
        }

        protected override void DeleteGroups()
        {
            // Indoors are detached from group wires first, then taken out of their groups. The
            // wires themselves are removed last, while the manager is set to Unhandled, and the
            // manager is set back to Normal after them.
            DisconnectIndoorsFromGroupWires();

            foreach (IIndoorViewModel indoor in ViewModels.OfType<IIndoorViewModel>().ToList())
            {
                if (indoor.WireGroup != null)
                {
                    GroupManager.RemoveGroupItem(indoor);
                }
            }

            GroupManager.HandleMode = WireGroupManager.Mode.Unhandled;
            foreach (var groupWire in ViewModels.OfType<GroupWireViewModel>().ToList())
            {
                groupWire.Remove();
            }

            GroupManager.HandleMode = WireGroupManager.Mode.Normal;
        }

        public override void DeleteSolenoids()
        {
            DeleteItemViewModels<SolenoidViewModel>();
        }

        public override void RemovePipeItems()
        {
            using (var transaction = ActionManager.CreateTransaction())
            {
                RecordSuspendCalculationsAction();

                // Branches and solenoid boxes go before the pipes, and pipe connectors go last.
                // All of it is one transaction with calculations suspended.
                DeleteItemViewModels<PipeBranchViewModel>();
                DeleteItemViewModels<SolenoidViewModel>();
                DeleteCommunicationViewModels<PipeViewModel>();
                // Only pipe connectors are removed here; wire and group wire connectors stay.
                foreach (var connector in _communicationConnectors.OfType<PipeConnectorViewModel>().ToList())
                {
                    RecordRemoveCommunicationConnectorAction(connector);
                }

                RecordResumeCalculationsAction();
                transaction.Commit();
            }
        }

        public override void RemoveWireItems()
        {
            using (var transaction = ActionManager.CreateTransaction())
            {
                RecordSuspendCalculationsAction();

                // Wire branches are removed through their own Remove, before the control wires and
                // the wire connectors. Group wires aren't touched.
                foreach (WireBranchViewModel wireBranchViewModel in ViewModels.OfType<WireBranchViewModel>().ToList())
                {
                    wireBranchViewModel.Remove();
                }

                DeleteCommunicationViewModels<ControlWireViewModel>();
                foreach (var connector in _communicationConnectors.OfType<WireConnectorViewModel>().ToList())
                {
                    RecordRemoveCommunicationConnectorAction(connector);
                }

                RecordResumeCalculationsAction();
                transaction.Commit();
            }
        }

        protected override void DeleteInterfaceAdaptors()
        {
            DeleteItemViewModels<InterfaceAdaptorViewModel>();
        }

        /// <summary>
        /// Removes the simple ball valve items and the valves on pipe routes; extension valves stay.
        /// </summary>
        protected override void RemoveBallValves()
        {
            using (var transaction = ActionManager.CreateTransaction())
            {
                // The exact type test leaves out subtypes such as ExtensionBallValveViewModel,
                // which RemoveExtensionBallValves handles.
                foreach (var ballValveViewModel in ViewModels.Where(vm => vm.GetType() == typeof(SimpleBallValveViewModel)).ToList())
                {
                    ballValveViewModel.Remove();
                }

                // A valve on a pipe is a point of the route, so it is swapped for a plain point at
                // the same location and elevation, and the route keeps its shape.
                foreach (PipeViewModel pipeViewModel in ViewModels.OfType<PipeViewModel>().ToList())
                {
                    foreach (BallValveViewModel ballValve in pipeViewModel.Points.OfType<BallValveViewModel>().ToList())
                    {
                        // The plain point is recorded in before the valve's deletion, so the pipe
                        // never loses the point at that place.
                        var newPoint = new CommunicationPointViewModel(this, ballValve.Location) { Elevation = ballValve.Elevation };
                        ActionManager.RecordAction(new InsertPointAction(pipeViewModel, newPoint, ballValve));
                        ActionManager.RecordAction(new DeletePointAction(pipeViewModel, ballValve));
                    }
                }

                RecordSaveCurrentActiveSystemAction();
                transaction.Commit();
            }
        }

        protected override void RemoveExtensionBallValves()
        {
            DeleteItemViewModels<ExtensionBallValveViewModel>();
        }

        protected override void RemoveIndoorFromGroup(IIndoorViewModel indoorViewModel)
        {
            var endPoints = indoorViewModel.GetEndPoints(typeof(GroupWireViewModel)).ToList();
            // An indoor with exactly one group wire loses that wire. An indoor with no group wire,
            // or with several, is taken out of its group through the manager instead. Either way,
            // the manager's changes are recorded afterwards.
            if (endPoints.Count == 1)
            {
                endPoints[0].Communication.Remove();
                GroupManager.RecordActions();
            }
            else
            {
                GroupManager.RemoveGroupItem(indoorViewModel);
                GroupManager.RecordActions();
            }
        }

        /// <summary>
        /// The plan has no SVK symbols on its pipes; the boxes are placed as items.
        /// </summary>
        public override void InsertSVK()
        {
        }

        #endregion

        /// <summary>
        /// After each calculation every unit is checked against its routes: the height a route
        /// reaches at a unit must be the unit's own height. What is missing is kept on the unit
        /// (and warned about), for pipes, control wires and group wires separately.
        /// </summary>
        protected override void OnModelCalculationsPerformed(object sender, CalculationsPerformedEventArgs e)
        {
            // Values from earlier runs are cleared first, so a unit whose routes now reach it at
            // its own height ends up with no shortage.
            foreach (var unit in ViewModels.OfType<UnitViewModel>())
            {
                unit.ClearInsufficientLength();
            }

            // Each kind is walked separately, so a unit can be short on its pipe and at its own
            // height on its wires.
            CheckRouteHeights<PipeViewModel>();
            CheckRouteHeights<ControlWireViewModel>();
            CheckRouteHeights<GroupWireViewModel>();
        }

        /// <summary>
        /// Walks the routes of the kind from the root unit (then from every unit not reached yet),
        /// adding up the climb of each route and the height of each connector passed. A unit
        /// reached at another height than its own misses the difference (positive when the unit
        /// is higher); the walk goes on from the unit's own height.
        /// </summary>
        private void CheckRouteHeights<T>() where T : CommunicationViewModel
        {
            // Items are marked when they are queued. Each item is reached at most once per kind,
            // so a loop in the routes is walked only once.
            var reached = new HashSet<ItemViewModel>();
            var starts = new List<UnitViewModel>();
            if (RootUnit != null)
                starts.Add(RootUnit);
            // The root unit goes first, then outdoor units, then all units. Repeats are harmless
            // because reached rejects them, and units no walk reached start walks of their own.
            starts.AddRange(ViewModels.OfType<OutdoorViewModel>());
            starts.AddRange(ViewModels.OfType<UnitViewModel>());

            foreach (var start in starts)
            {
                // Units without a route of this kind are skipped. A unit reached by an earlier
                // walk is never a start again, and a start unit isn't checked because it sets the
                // reference height.
                if (!start.GetEndPoints<T>().Any() || !reached.Add(start))
                    continue;

                // Each entry carries the height at which the walk stands at that item.
                var queue = new Queue<KeyValuePair<ItemViewModel, double>>();
                queue.Enqueue(new KeyValuePair<ItemViewModel, double>(start, start.Elevation));
                while (queue.Count > 0)
                {
                    var current = queue.Dequeue();
                    foreach (var endPoint in current.Key.GetEndPoints<T>().ToList())
                    {
                        var route = endPoint.Communication;
                        var next = endPoint.OppositeEndPoint.Item as ItemViewModel;
                        // A route whose far end has no item, or leads back to a reached item, adds
                        // nothing.
                        if (next == null || !reached.Add(next))
                            continue;

                        // The comparison is by reference, so the end point must be the very object
                        // route.EndPoint1 returns, or the climb is taken as negative. Leaving an
                        // outdoor unit at 0 through EndPoint1 of a route with elevation 3 reaches
                        // the far end at 3.
                        double climb = ReferenceEquals(endPoint, route.EndPoint1) ? route.Elevation : -route.Elevation;
                        double height = current.Value + climb;

                        var unit = next as UnitViewModel;
                        if (unit != null)
                        {
                            // An indoor unit at 2.5 reached at 3 gets -0.5; one at 4 gets +1. The
                            // walk then goes on from 2.5 or 4, so one shortage isn't passed on to
                            // units further along.
                            unit.SetInsufficientLength<T>(unit.Elevation - height);
                            height = unit.Elevation;
                        }

                        // A connector adds its own elevation after the climb: reached at 3 with
                        // elevation 1, it passes 4 on. Branches and other items pass the height on
                        // unchanged.
                        var connector = next as CommunicationConnectorViewModel;
                        if (connector != null)
                        {
                            height += connector.Elevation;
                        }

                        queue.Enqueue(new KeyValuePair<ItemViewModel, double>(next, height));
                    }
                }
            }
        }

        #region Nested type: PrintAreaSettings

        /// <summary>
        /// What of a part is printed: a fit option and, for a custom fit, the area.
        /// </summary>
        public sealed class PrintAreaSettings
        {
            public FitOptions FitOption { get; set; }

            /// <summary>
            /// Null when no custom area is set.
            /// </summary>
            public SelectionArea? CustomArea { get; set; }
        }

        #endregion

        #region Nested type: SystemPart

        /// <summary>
        /// One sheet of the plan, optionally over a building plan (an image or a DXF drawing).
        /// The sheet is turned by Rotation about its Origin against the plan; Scale is metres per
        /// drawing unit.
        /// </summary>
        public sealed class SystemPart : ViewModel, IViewModelContainer, ICoordinateSystem, IMovable
        {
            /// <summary>
            /// The owning system, fixed at construction. The part's elements, drawing elements and
            /// ids all live in that system.
            /// </summary>
            private readonly SystemViewModel _systemViewModel;
            /// <summary>
            /// Items are added and removed elsewhere; here the part only clears them
            /// (ClearSelectedItems) and reads them (RemoveSelectedItems,
            /// SingleSelectedItemOrDefault).
            /// </summary>
            private readonly ObservableCollection<DrawingElementViewModel> _selectedItems = new ObservableCollection<DrawingElementViewModel>();
            /// <summary>
            /// One settings object per part, for the whole life of the part.
            /// </summary>
            private readonly PrintAreaSettings _printSettings = new PrintAreaSettings();
            private readonly ICommand _createProjectConnectorCommand;

            private string _name;
            /// <summary>
            /// 1.0 means one metre per drawing unit until a plan is scaled.
            /// </summary>
            private double _scale = 1.0;
            private double _rotation;
            private Point2D _origin;
            private FloorViewModel _defaultFloor;
            private string _backgroundPath;
            private Vrf.Rectangle? _backgroundBounds;
            private Color _backgroundColor = Color.White;
            private float _backgroundImageOpacity = 1f;
            private IBackgroundRef _backgroundRef;

            /// <summary>
            /// Internal, so parts are made only by the system that owns them and always know it.
            /// </summary>
            internal SystemPart(SystemViewModel systemViewModel)
            {
                _systemViewModel = systemViewModel;
                // The command's parameter is the connector to answer. CanCreateProjectConnector
                // decides when it is enabled.
                _createProjectConnectorCommand = new DelegateCommand(CreateProjectConnector, CanCreateProjectConnector);
            }

            public event EventHandler<SystemElementEventArgs> ViewModelAdded;

            public event EventHandler<SystemElementEventArgs> ViewModelRemoved;

            public event EventHandler<DrawingElementViewModelEventArgs> DrawingElementViewModelAdded;

            public event EventHandler<DrawingElementViewModelEventArgs> DrawingElementViewModelRemoved;

            public event EventHandler<ValueChangedEventArgs<double>> ScaleChanged;

            public event EventHandler LoadingBackground;

            [Browsable(false)]
            public SystemViewModel SystemViewModel
            {
                get { return _systemViewModel; }
            }

            SystemViewModelBase IViewModelContainer.System
            {
                get { return _systemViewModel; }
            }

            /// <summary>
            /// The elements on this part, connectors included.
            /// </summary>
            [Browsable(false)]
            public IEnumerable<SystemElementViewModel> ViewModels
            {
                // Filtered anew on every enumeration from the system's elements, connectors
                // included. Moving an element between parts needs no list update here, only a new
                // ViewModelContainer.
                get { return _systemViewModel.AllViewModels.Where(vm => vm.ViewModelContainer == this); }
            }

            /// <summary>
            /// The room plans laid on this part.
            /// </summary>
            [Browsable(false)]
            public IEnumerable<RoomPlanViewModel> Rooms
            {
                get { return ViewModels.OfType<RoomPlanViewModel>(); }
            }

            [Browsable(false)]
            public IEnumerable<DrawingElementViewModel> DrawingElements
            {
                // Filtered like ViewModels, but from the system's drawing elements, which are kept
                // apart from the plan elements.
                get { return _systemViewModel.DrawingElements.Where(vm => vm.ViewModelContainer == this); }
            }

            [Browsable(false)]
            public ObservableCollection<DrawingElementViewModel> SelectedItems
            {
                get { return _selectedItems; }
            }

            public string Name
            {
                get { return _name; }
                set
                {
                    // NameWithFloor is built from the name, so it is announced too.
                    if (_name != value)
                    {
                        _name = value;
                        NotifyPropertyChanged("Name");
                        NotifyPropertyChanged("NameWithFloor");
                    }
                }
            }

            /// <summary>
            /// The name, followed by the default floor's name in brackets when there is one.
            /// </summary>
            [Browsable(false)]
            public string NameWithFloor
            {
                // Name "2" with default floor "F1" gives "2 (F1)". Without a floor, only the name
                // is returned, which may be null.
                get { return _defaultFloor != null ? string.Format("{0} ({1})", _name, _defaultFloor.Name) : _name; }
            }

            [Browsable(false)]
            public FloorViewModel DefaultFloor
            {
                get { return _defaultFloor; }
                set
                {
                    if (!ReferenceEquals(_defaultFloor, value))
                    {
                        _defaultFloor = value;
                        NotifyPropertyChanged("DefaultFloor");
                        NotifyPropertyChanged("NameWithFloor");
                    }
                }
            }

            /// <summary>
            /// Metres per drawing unit. A change is told through ScaleChanged, so route lengths are
            /// measured again.
            /// </summary>
            [Browsable(false)]
            public double Scale
            {
                get { return _scale; }
                set
                {
                    // Compared with MathUtils.Equals, so a value equal to the old one by that test
                    // changes nothing and raises no event.
                    if (!MathUtils.Equals(_scale, value))
                    {
                        var oldScale = _scale;
                        _scale = value;
                        // ScaleChanged carries old and new values and is raised before
                        // PropertyChanged. A change from 0.01 to 0.02 arrives as ("Scale", 0.01,
                        // 0.02).
                        var handler = ScaleChanged;
                        if (handler != null)
                            handler(this, new ValueChangedEventArgs<double>("Scale", oldScale, value));
                        NotifyPropertyChanged("Scale");
                    }
                }
            }

            [Browsable(false)]
            public double Rotation
            {
                get { return _rotation; }
                set
                {
                    if (!MathUtils.Equals(_rotation, value))
                    {
                        _rotation = value;
                        NotifyPropertyChanged("Rotation");
                    }
                }
            }

            /// <summary>
            /// The anchor point of the part in world coordinates.
            /// </summary>
            [Browsable(false)]
            public Point2D Origin
            {
                get { return _origin; }
                set
                {
                    if (!MathUtils.Equals(_origin, value))
                    {
                        _origin = value;
                        NotifyPropertyChanged("Origin");
                    }
                }
            }

            /// <summary>
            /// The part moves by its anchor.
            /// </summary>
            [Browsable(false)]
            public Point2D Location
            {
                get { return Origin; }
            }

            /// <summary>
            /// Goes through the Origin setter, so a move is announced. A zero offset leaves Origin
            /// equal and raises nothing.
            /// </summary>
            public void Move(Size2D offset)
            {
                Origin = Origin.Add(offset);
            }

            [Browsable(false)]
            public PrintAreaSettings PrintSettings
            {
                get { return _printSettings; }
            }

            [Browsable(false)]
            public Color BackgroundColor
            {
                get { return _backgroundColor; }
                set
                {
                    if (_backgroundColor != value)
                    {
                        _backgroundColor = value;
                        NotifyPropertyChanged("BackgroundColor");
                    }
                }
            }

            [Browsable(false)]
            public float BackgroundImageOpacity
            {
                get { return _backgroundImageOpacity; }
                set
                {
                    if (!MathUtils.Equals(_backgroundImageOpacity, value))
                    {
                        _backgroundImageOpacity = value;
                        NotifyPropertyChanged("BackgroundImageOpacity");
                    }
                }
            }

            [Browsable(false)]
            public string BackgroundPath
            {
                get { return _backgroundPath; }
                set
                {
                    if (_backgroundPath != value)
                    {
                        _backgroundPath = value;
                        NotifyPropertyChanged("BackgroundPath");
                    }
                }
            }

            [Browsable(false)]
            public string BackgroundDocumentPath
            {
                // Reads the same field as BackgroundPath.
                get { return _backgroundPath; }
            }

            /// <summary>
            /// Where the building plan lies on the part; null means its own size at the origin.
            /// </summary>
            [Browsable(false)]
            public Vrf.Rectangle? BackgroundBounds
            {
                get { return _backgroundBounds; }
                set
                {
                    if (_backgroundBounds != value)
                    {
                        _backgroundBounds = value;
                        NotifyPropertyChanged("BackgroundBounds");
                    }
                }
            }

            [Browsable(false)]
            public IBackgroundRef BackgroundRef
            {
                get { return _backgroundRef; }
                set
                {
                    if (!ReferenceEquals(_backgroundRef, value))
                    {
                        _backgroundRef = value;
                        // The plan is saved and found again in the project file by its file name,
                        // so the name follows the plan.
                        BackgroundPath = value != null ? value.FileName : null;
                        NotifyPropertyChanged("BackgroundRef");
                        // The DXF first: a drawing clears its plan when the DXF changes, then
                        // shows the image.
                        NotifyPropertyChanged("DxfDocument");
                        NotifyPropertyChanged("BackgroundImage");
                    }
                }
            }

            [Browsable(false)]
            public Image BackgroundImage
            {
                // The plan is either an Image or a DxfDocument, so at most one of this and
                // DxfDocument is non-null at a time.
                get { return _backgroundRef != null ? _backgroundRef.Background as Image : null; }
            }

            [Browsable(false)]
            public DxfDocument DxfDocument
            {
                get { return _backgroundRef != null ? _backgroundRef.Background as DxfDocument : null; }
            }

            [Browsable(false)]
            public ICommand CreateProjectConnectorCommand
            {
                get { return _createProjectConnectorCommand; }
            }

            /// <summary>
            /// Puts the loaded building plan under the part (its file is BackgroundPath, set by the
            /// caller); LoadingBackground is raised first, so views drop what they drew of the old
            /// one.
            /// </summary>
            public void LoadBackground(IBackgroundRef backgroundRef)
            {
                // Raised even when backgroundRef is the current plan, whereas the BackgroundRef
                // setter below then changes nothing.
                var handler = LoadingBackground;
                if (handler != null)
                    handler(this, EventArgs.Empty);

                BackgroundRef = backgroundRef;
            }

            /// <summary>
            /// Leaves the part without a building plan: no plan, no file and no bounds.
            /// </summary>
            public void RemoveBackground()
            {
                // When no plan was loaded, the BackgroundRef setter doesn't run, so the path is
                // cleared explicitly after this call.
                LoadBackground(null);
                BackgroundPath = null;
                BackgroundBounds = null;
            }

            /// <summary>
            /// Makes this the active part of its system.
            /// </summary>
            public void Activate()
            {
                _systemViewModel.SetActiveSystemPart(this);
            }

            /// <summary>
            /// Leaves the part with nothing selected.
            /// </summary>
            public void Deactivate()
            {
                ClearSelectedItems();
            }

            /// <summary>
            /// The part is turned by Rotation about its Origin (the anchor); this maps a point of
            /// the part to the plan.
            /// </summary>
            public Point2D ToWorld(Point2D point)
            {
                // Only a turn about Origin; Scale isn't applied. ToLocal turns back through
                // -Rotation, so ToLocal(ToWorld(p)) gives p again.
                return _origin.RotatePoint(point, _rotation);
            }

            public Point2D ToLocal(Point2D point)
            {
                return _origin.RotatePoint(point, -_rotation);
            }

            public Size2D ToWorld(Size2D size)
            {
                // Sizes and vectors are offsets, not positions, so they turn about (0,0) and
                // Origin plays no part.
                var turned = MathUtils.RotatePoint(new Point2D(size.Width, size.Height), _rotation);
                return new Size2D(turned.X, turned.Y);
            }

            public Size2D ToLocal(Size2D size)
            {
                var turned = MathUtils.RotatePoint(new Point2D(size.Width, size.Height), -_rotation);
                return new Size2D(turned.X, turned.Y);
            }

            public Vector2D ToWorld(Vector2D vector)
            {
                var turned = MathUtils.RotatePoint(new Point2D(vector.X, vector.Y), _rotation);
                return new Vector2D(turned.X, turned.Y);
            }

            public Vector2D ToLocal(Vector2D vector)
            {
                var turned = MathUtils.RotatePoint(new Point2D(vector.X, vector.Y), -_rotation);
                return new Vector2D(turned.X, turned.Y);
            }

            public DrawingElementViewModel SingleSelectedItemOrDefault()
            {
                // Null for no selection and for several selected items.
                return _selectedItems.Count != 1 ? null : _selectedItems[0];
            }

            public void ClearSelectedItems()
            {
                // Walks from the end so the loop stays correct if clearing Selected takes an item
                // out of this collection.
                for (int i = _selectedItems.Count - 1; i >= 0; --i)
                {
                    _selectedItems[i].Selected = false;
                }
            }

            /// <summary>
            /// Removes the selected elements that the user may remove, as one undo step: routes
            /// first, then items and texts; the remaining items are checked afterwards.
            /// </summary>
            public void RemoveSelectedItems()
            {
                // Items the system refuses to remove stay selected. If none is left, nothing is
                // recorded and no empty transaction is opened.
                var itemsToRemove = _selectedItems.Where(_systemViewModel.CanRemoveDrawingElement).ToList();
                if (itemsToRemove.Count == 0)
                    return;

                var system = _systemViewModel;
                using (var transaction = system.ActionManager.CreateTransaction())
                {
                    system.RecordSuspendCalculationsAction();

                    // Routes are recorded as removed first. Indoors are then taken out of their
                    // groups, and each item's own Remove follows, which opens its own transaction
                    // inside this one.
                    foreach (CommunicationViewModel communication in itemsToRemove.OfType<CommunicationViewModel>())
                    {
                        system.ActionManager.RecordAction(new RemoveCommunicationViewModelAction(system, this, communication));
                    }

                    foreach (var indoor in itemsToRemove.OfType<IIndoorViewModel>().Where(i => i.HasGroup))
                    {
                        system.RemoveIndoorFromGroup(indoor);
                    }

                    foreach (ItemViewModel item in itemsToRemove.OfType<ItemViewModel>())
                    {
                        item.Remove();
                    }

                    foreach (TextViewModel text in itemsToRemove.OfType<TextViewModel>())
                    {
                        system.RecordRemoveDrawingElementViewModelAction(this, text);
                    }

                    // Every item left in the system is validated, not only those next to removed
                    // elements.
                    foreach (ItemViewModel item in system.ViewModels.OfType<ItemViewModel>().ToList())
                    {
                        item.Validate();
                    }

                    system.RecordResumeCalculationsAction();
                    system.RecordSaveCurrentActiveSystemAction();
                    transaction.Commit();
                }
            }

            public void AddViewModel(SystemElementViewModel viewModel)
            {
                // The container is set before the system adds the element, so handlers of the
                // system's changes and of ViewModelAdded already see this part.
                viewModel.ViewModelContainer = this;
                _systemViewModel.AddSystemElement(viewModel);
                OnViewModelAdded(viewModel);
            }

            public void RemoveViewModel(SystemElementViewModel viewModel)
            {
                // The container is cleared only after ViewModelRemoved, so handlers can still tell
                // which part the element left.
                _systemViewModel.RemoveSystemElement(viewModel);
                OnViewModelRemoved(viewModel);
                viewModel.ViewModelContainer = null;
            }

            public void AddDrawingElementViewModel(DrawingElementViewModel viewModel)
            {
                viewModel.ViewModelContainer = this;
                _systemViewModel.AddDrawingElement(viewModel);
                var handler = DrawingElementViewModelAdded;
                if (handler != null)
                    handler(this, new DrawingElementViewModelEventArgs(viewModel));
            }

            public void RemoveDrawingElementViewModel(DrawingElementViewModel viewModel)
            {
                _systemViewModel.RemoveDrawingElement(viewModel);
                var handler = DrawingElementViewModelRemoved;
                if (handler != null)
                    handler(this, new DrawingElementViewModelEventArgs(viewModel));
                viewModel.ViewModelContainer = null;
            }

            public void AddConnector(CommunicationConnectorViewModel connector)
            {
                // Changes only the container and raises the event. The system's connector list
                // isn't touched, unlike AddCommunicationConnector.
                connector.ViewModelContainer = this;
                OnViewModelAdded(connector);
            }

            public void RemoveConnector(CommunicationConnectorViewModel connector)
            {
                OnViewModelRemoved(connector);
                connector.ViewModelContainer = null;
            }

            /// <summary>
            /// Moves an element from this part to another; it stays in the system.
            /// </summary>
            public void ChangeSystemPart(SystemElementViewModel element, SystemPart toSystemPart)
            {
                // The container changes first, so handlers of ViewModelRemoved on this part
                // already see the new part. The element stays in the system's collections
                // throughout.
                element.ViewModelContainer = toSystemPart;
                OnViewModelRemoved(element);
                toSystemPart.OnViewModelAdded(element);
            }

            public override string ToString()
            {
                // An unnamed part falls back to the default text of the object.
                return Name ?? base.ToString();
            }

            internal void OnViewModelAdded(SystemElementViewModel viewModel)
            {
                var handler = ViewModelAdded;
                if (handler != null)
                    handler(this, new SystemElementEventArgs(viewModel));
            }

            internal void OnViewModelRemoved(SystemElementViewModel viewModel)
            {
                var handler = ViewModelRemoved;
                if (handler != null)
                    handler(this, new SystemElementEventArgs(viewModel));
            }

            /// <summary>
            /// A group wire connector of another system that has no partner yet can be answered on
            /// this part.
            /// </summary>
            private bool CanCreateProjectConnector(object parameter)
            {
                var connector = parameter as GroupWireConnectorViewModel;
                // Connectors of this part's own system are refused, and so are connectors that
                // already have a partner.
                return connector != null && connector.OppositeItemViewModel == null && connector.System != _systemViewModel;
            }

            /// <summary>
            /// Puts the partner of the connector on this part: same id and model, each pointing at
            /// the other. One undo step.
            /// </summary>
            private void CreateProjectConnector(object parameter)
            {
                var connector = (GroupWireConnectorViewModel)parameter;
                // The partner shares the model object and the Id, and starts at this part's
                // origin.
                var partner = new GroupWireConnectorViewModel(connector.Model) { Id = connector.Id, Location = _origin };

                using (var transaction = _systemViewModel.ActionManager.CreateTransaction())
                {
                    // The partner is added and both links are set in one transaction, so one undo
                    // takes the partner away and unlinks both.
                    _systemViewModel.RecordAddCommunicationConnectorAction(partner, this);
                    _systemViewModel.RecordSetPropertyAction(partner, "OppositeItemViewModel", connector);
                    _systemViewModel.RecordSetPropertyAction(connector, "OppositeItemViewModel", partner);
                    transaction.Commit();
                }
            }
        }

        #endregion
    }
}
