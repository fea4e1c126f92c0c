/*
 * Wraps a SystemModel for the UI, exposing display flags, design conditions and collections of
 * elements, floors, rooms and drawing elements, and turns edits into action objects handed to the
 * project's ActionManager so they can be undone. The Record methods build one action each, and
 * several wrap a multi-step change (removing a room, changing a solenoid model, deleting all
 * floors) in a transaction so it is kept as a unit. ClearSystem dispatches each selected option to
 * a deletion helper, and many of these helpers are abstract and supplied by derived system view
 * models. The constructor subscribes to the model's CalculationsPerformed event; Delete and
 * UnDelete detach and reattach that handler and toggle IsDeleted, which SwitchActiveSystemIfNeeded
 * checks before touching the project. Several members (HasGroups, ClearSystem with indoor units,
 * GetUniqueItems) read Project directly, so a project must be assigned before they are used.
 */
using System;
using System.Drawing;
using System.Linq;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Vrf.Core;
using Vrf.Actions;
using Vrf.Dxf;
using Vrf.Presentation.Actions;
using Vrf.Presentation.Attributes;
using Vrf.Presentation.TypeConverters;
using Vrf.Presentation.ViewModels.Mounting;
using Vrf.Presentation.ViewModels.Principle;
using System.Reflection;
using LanriDor;

namespace Vrf.Presentation.ViewModels
{
    /// <exclude/>
    [LocalizedDisplayName("SYSTEM_VIEWMODEL_SYSTEMBASE")]
    [LocalizedCategory("COMMON_PROPERTIES")]
    [LocalizedDescription("ALL_OPTIONS")]
    public abstract class SystemViewModelBase : ViewModel, IDisposable, IUniquePropertyProvider
    {
        /// <summary>
        /// The wrapped model, fixed at construction. Many properties below pass straight through to
        /// it, with no equality check and no change notification.
        /// </summary>
        private readonly SystemModel _model;
        /// <summary>
        /// Element view models of this system, exposed mutable through ViewModels and filtered by
        /// IndoorViewModels and OutdoorViewModels. AddSystemElement and RemoveSystemElement keep it
        /// in step with each element's own link to the system.
        /// </summary>
        private readonly ObservableCollection<SystemElementViewModel> _elements;
        private readonly List<WireGroup> _wireGroups;
        /// <summary>
        /// Mutable floor list; outside code gets only the read-only wrapper and changes floors
        /// through AddFloor, InsertFloor and RemoveFloor. The wrapper is a live view, so it
        /// reflects those changes and forwards their notifications.
        /// </summary>
        private readonly ObservableCollection<FloorViewModel> _floors;
        private readonly ReadOnlyObservableCollection<FloorViewModel> _readOnlyFloors;
        /// <summary>
        /// Mutable room list; AddRoom and RemoveRoom change it together with Model.Rooms so that
        /// view and model hold the same rooms.
        /// </summary>
        private readonly ObservableCollection<RoomViewModel> _rooms;
        private readonly ReadOnlyObservableCollection<RoomViewModel> _readOnlyRooms;
        private readonly ReadOnlyObservableCollection<DrawingElementViewModel> _readonlyDrawingElements;
        private readonly ObservableCollection<DrawingElementViewModel> _drawingElements;

        /// <summary>
        /// Built from Model in the constructor; it is protected, so derived classes can replace it.
        /// </summary>
        protected TRestrictions _systemRestrictions;

        [BrowsableAttribute(false)]
        public ReadOnlyObservableCollection<FloorViewModel> Floors
        {
            get { return _readOnlyFloors; }
        }

        [BrowsableAttribute(false)]
        public ReadOnlyObservableCollection<DrawingElementViewModel> DrawingElements
        {
            get { return _readonlyDrawingElements; }
        }

        #region Properties

        /// <summary>
        /// Backing field for Project; the setter also updates the legacy model.
        /// </summary>
        private ProjectViewModel _project;

        #region ChangeFields
        /// <summary>
        /// Backing fields for the display flags; their setters raise PropertyChanged only when the
        /// value actually changes.
        /// </summary>
        private bool _paintRoomNames;
        private bool _paintPipeCodes;
        private bool _paintPipeLengths;

        private bool _showBranchModels;
        private bool _showDistributedCoolingValues;
        private bool _showDistributedHeatingValues;
        private bool _showCorrectedCoolingValues;
        private bool _showCorrectedHeatingValues;

        /// <summary>
        /// Set and cleared only by Delete and UnDelete.
        /// </summary>
        private bool _isDeleted;
        private ActiveSchema _activeSchema;
        #endregion ChangeFields

        [BrowsableAttribute(false)]
        public ProjectViewModel Project
        {
            get { return _project; }
            // Besides storing the project, this points the legacy model at the project's model, so
            // the value must not be null: _project.Model is dereferenced.
            set
            {
                _project = value;
                Model.LegacyModel.project = _project.Model;
            }
        }

        [BrowsableAttribute(false)]
        public SystemModel Model
        {
            get { return _model; }
        }

        [BrowsableAttribute(false)]
        public ActionManager ActionManager
        {
            // Falls back to the static manager while no project is assigned, so the Record methods
            // can run before the system joins a project.
            get { return Project != null ? Project.ActionManager : ProjectViewModel.ActionManagerStatic; }
        }

        [BrowsableAttribute(false)]
        public WireGroupManager GroupManager
        {
            get
            {
                // Without a project there is no group manager, and this throws instead of
                // returning null.
                if (Project == null)
                    throw new NotImplementedException();

                return Project.GroupManager;
            }
        }

        [BrowsableAttribute(false)]
        public bool ShowCorrectedCoolingValues
        {
            get { return _showCorrectedCoolingValues; }
            set
            {
                // The equality check keeps PropertyChanged from firing when a binding writes back
                // the same value; the flags below follow the same pattern.
                if (_showCorrectedCoolingValues != value)
                {
                    _showCorrectedCoolingValues = value;
                    NotifyPropertyChanged("ShowCorrectedCoolingValues");
                }
            }
        }

        [BrowsableAttribute(false)]
        public bool ShowCorrectedHeatingValues
        {
            get { return _showCorrectedHeatingValues; }
            set
            {
                if (_showCorrectedHeatingValues != value)
                {
                    _showCorrectedHeatingValues = value;
                    NotifyPropertyChanged("ShowCorrectedHeatingValues");
                }
            }
        }

        [BrowsableAttribute(false)]
        public bool ShowDistributedCoolingValues
        {
            get { return _showDistributedCoolingValues; }
            set
            {
                if (_showDistributedCoolingValues != value)
                {
                    _showDistributedCoolingValues = value;
                    NotifyPropertyChanged("ShowDistributedCoolingValues");
                }
            }
        }

        [BrowsableAttribute(false)]
        public bool ShowDistributedHeatingValues
        {
            get { return _showDistributedHeatingValues; }
            set
            {
                if (_showDistributedHeatingValues != value)
                {
                    _showDistributedHeatingValues = value;
                    NotifyPropertyChanged("ShowDistributedHeatingValues");
                }
            }
        }

        [BrowsableAttribute(false)]
        public ActiveSchema ActiveSchema
        {
            get { return _activeSchema; }
            set
            {
                if (_activeSchema != value)
                {
                    _activeSchema = value;
                    NotifyPropertyChanged("ActiveSchema");
                }
            }
        }

        [BrowsableAttribute(false)]
        public bool ShowBranchModels
        {
            get { return _showBranchModels; }
            set
            {
                if (_showBranchModels != value)
                {
                    _showBranchModels = value;
                    NotifyPropertyChanged("ShowBranchModels");
                }
            }
        }

        [BrowsableAttribute(false)]
        public bool PaintRoomNames
        {
            get { return _paintRoomNames; }
            set
            {
                if (_paintRoomNames != value)
                {
                    _paintRoomNames = value;
                    NotifyPropertyChanged("PaintRoomNames");
                }
            }
        }

        [BrowsableAttribute(false)]
        public bool PaintPipeCodes
        {
            get { return _paintPipeCodes; }
            set
            {
                if (_paintPipeCodes != value)
                {
                    _paintPipeCodes = value;
                    NotifyPropertyChanged("PaintPipeCodes");
                }
            }
        }

        [BrowsableAttribute(false)]
        public bool PaintPipeLengths
        {
            get { return _paintPipeLengths; }
            set 
            {
                if (_paintPipeLengths != value)
                {
                    _paintPipeLengths = value;
                    NotifyPropertyChanged("PaintPipeLengths");
                }
            }
        }

        [BrowsableAttribute(false)]
        public bool PaintIndoorUnitNames { get; set; }

        [BrowsableAttribute(false)]
        public bool ShowCapacities
        {
            // Derived flag: true when any of the four capacity flags is set. For example, the
            // constructor turns on ShowCorrectedCoolingValues, so this starts as true. It raises
            // no notification of its own, so listeners must re-read it when one of the four
            // changes.
            get { return ShowCorrectedCoolingValues || ShowCorrectedHeatingValues || ShowDistributedCoolingValues || ShowDistributedHeatingValues; }
        }

        #region System
        [BrowsableAttribute(false)]
        public SystemType SystemType
        {
            get { return Model.SystemType; }
        }

        /// <summary>
        /// Pass-through to the model; setting it neither checks for equality nor notifies, and the
        /// same is true for the other condition values below.
        /// </summary>
        [BrowsableAttribute(false)]
        public float CoolingIndoorDryBulb
        {
            get { return Model.CoolingIndoorDryBulb; }
            set { Model.CoolingIndoorDryBulb = value; }
        }

        [BrowsableAttribute(false)]
        public float CoolingIndoorWetBulb
        {
            get { return Model.CoolingIndoorWetBulb; }
            set { Model.CoolingIndoorWetBulb = value; }
        }

        [BrowsableAttribute(false)]
        public float CoolingIndoorRh
        {
            get { return Model.CoolingIndoorRh; }
            set { Model.CoolingIndoorRh = value; }
        }

        [BrowsableAttribute(false)]
        public float CoolingOutdoorDryBulb
        {
            get { return Model.CoolingOutdoorDryBulb; }
            set { Model.CoolingOutdoorDryBulb = value; }
        }

        [BrowsableAttribute(false)]
        public float HeatingIndoorDryBulb
        {
            get { return Model.HeatingIndoorDryBulb; }
            set { Model.HeatingIndoorDryBulb = value; }
        }

        [BrowsableAttribute(false)]
        public float HeatingOutdoorDryBulb
        {
            get { return Model.HeatingOutdoorDryBulb; }
            set { Model.HeatingOutdoorDryBulb = value; }
        }

        [BrowsableAttribute(false)]
        public float HeatingOutdoorWetBulb
        {
            get { return Model.HeatingOutdoorWetBulb; }
            set { Model.HeatingOutdoorWetBulb = value; }
        }

        [BrowsableAttribute(false)]
        public float HeatingOutdoorRh
        {
            get { return Model.HeatingOutdoorRh; }
            set { Model.HeatingOutdoorRh = value; }
        }

        [BrowsableAttribute(false)]
        public WeightingFactorProfiles<EuroventProfileNames> EuroventProfiles
        {
            get { return Model.EuroventProfiles; }
            set { Model.EuroventProfiles = value; }
        }

        [BrowsableAttribute(false)]
        public WeightingFactorProfiles<UKSCOPProfileNames> UKSCOPProfiles
        {
            get { return Model.UKSCOPProfiles; }
            set { Model.UKSCOPProfiles = value; }
        }
        #endregion System

        [BrowsableAttribute(false)]
        public ObservableCollection<SystemElementViewModel> ViewModels
        {
            get { return _elements; }
        }

        [TypeConverter(typeof(EquivalentRatioConverter))]
        [LocalizedDisplayName("EQRATIO")]
        [LocalizedCategory("COMMON_PROPERTIES")]
        [LocalizedDescription("ALL_OPTIONS")]
        public double EquivalentRatio
        {
            get { return Model.EquivalentRatio; }
            set
            {
                // Compares through MathUtils.Equals rather than ==, and only a change triggers the
                // recalculation.
                if (!MathUtils.Equals(Model.EquivalentRatio, value))
                {
                    Model.EquivalentRatio = value;
                    // Recalculates before notifying, so listeners that react to EquivalentRatio
                    // read results that are already updated.
                    Model.PerformCalculations();
                    NotifyPropertyChanged("EquivalentRatio");
                }
            }
        }

        [BrowsableAttribute(false)]
        public bool FsMulti
        {
            get { return Model.FsMulti; }
            set { Model.FsMulti = value; }
        }

        [BrowsableAttribute(false)]
        public int Id
        {
            get { return Model.Id; }
            set { Model.Id = value; }
        }

        [TypeConverter(typeof(SystemNoTypeConverter))]
        [LocalizedDisplayName("REMOTE_CONTROLLER")]
        [LocalizedCategory("COMMON_PROPERTIES")]
        [LocalizedDescription("ALL_OPTIONS")]
        public int SystemNo
        {
            get { return Model.SystemNo; }
            set
            {
                // Both values are cast to float and compared through MathUtils.Equals, as the
                // ratio above is.
                if (!MathUtils.Equals((float)Model.SystemNo, (float)value))
                {
                    Model.SystemNo = value;
                    NotifyPropertyChanged("SystemNo");
                }
            }
        }

        [BrowsableAttribute(false)]
        public bool LengthOrHeightChanged
        {
            get { return Model.LengthOrHeightChanged; }
            set { Model.LengthOrHeightChanged = value; }
        }

        [TypeConverter(typeof(UniqueStringConverter))]
        [LocalizedDisplayName("SYSTEM_NAME")]
        [LocalizedCategory("COMMON_PROPERTIES")]
        [LocalizedDescription("ALL_OPTIONS")]
        public string SystemName
        {
            get { return Model.SystemName; }
            set
            {
                // This setter notifies even when the name is unchanged. GetUniqueItems below
                // supplies the names of all project systems for the "SystemName" property.
                Model.SystemName = value;
                NotifyPropertyChanged("SystemName");
            }
        }

        [BrowsableAttribute(false)]
        public bool SplitSystem
        {
            get { return Model.SplitSystem; }
            set { Model.SplitSystem = value; }
        }

        [BrowsableAttribute(false)]
        public SplitSystemType SplitSystemType
        {
            get { return Model.SplitSystemType; }
            set { Model.SplitSystemType = value; }
        }

        [BrowsableAttribute(false)]
        public bool ThreePipe
        {
            get { return Model.ThreePipe; }
            set
            {
                // Notifies only on a real change, like the display flags.
                if (Model.ThreePipe != value)
                {
                    Model.ThreePipe = value;
                    NotifyPropertyChanged("ThreePipe");
                }
            }
        }

        [BrowsableAttribute(false)]
        public int SNetNumber
        {
            get { return Model.SNetNumber; }
            set { Model.SNetNumber = value; }
        }

        [BrowsableAttribute(false)]
        public bool IsPipesUpsizedManualyForMini
        {
            get { return Model.IsPipesUpsizedManualyForMini; }
            set { Model.IsPipesUpsizedManualyForMini = value; }
        }

        [BrowsableAttribute(false)]
        public TDesignConditions DesignConditions
        {
            get { return Model.DesignConditions; }
            set { Model.DesignConditions = value; }
        }

        [BrowsableAttribute(false)]
        public ReadOnlyCollection<RoomViewModel> Rooms { get { return _readOnlyRooms; } }

        [BrowsableAttribute(false)]
        public bool IsDeleted
        {
            get { return _isDeleted; }
        }

        [BrowsableAttribute(false)]
        public TRestrictions SystemRestrictions
        {
            get { return _systemRestrictions; }
        }

        [BrowsableAttribute(false)]
        public IEnumerable<IIndoorViewModel> IndoorViewModels
        {
            // Lazily filters _elements and runs again on each enumeration. Callers that remove
            // elements while iterating first copy the result with ToList, as the delete helpers
            // do.
            get { return _elements.OfType<IIndoorViewModel>(); }
        }

        [BrowsableAttribute(false)]
        public IEnumerable<IOutdoorViewModel> OutdoorViewModels
        {
            get { return _elements.OfType<IOutdoorViewModel>(); }
        }

        [BrowsableAttribute(false)]
        public bool HasGroups
        {
            get
            {
                // Compares each group item's System to this instance by reference; it reads
                // Project without a null check.
                return Project.WireGroups.Any(g => g.Items.Any(i => i.System == this));
            }
        }

        [BrowsableAttribute(false)]
        public float CoolingContemporaryRatio
        {
            get { return Model.CoolingContemporaryRatio; }
            set { Model.CoolingContemporaryRatio = value; }
        }

        [BrowsableAttribute(false)]
        public float HeatingContemporaryRatio
        {
            get { return Model.HeatingContemporaryRatio; }
            set { Model.HeatingContemporaryRatio = value; }
        }
        #endregion Properties

        /// <summary>
        /// Creates the collections and their read-only wrappers, sets the default display flags,
        /// builds the restrictions and subscribes to model calculations.
        /// </summary>
        protected SystemViewModelBase(SystemModel model)
        {
            // A model is required because nearly every property and the restrictions dereference
            // it.
            if (model == null)
                throw new ArgumentNullException("model");

            _model = model;

            _elements = new ObservableCollection<SystemElementViewModel>();
            _wireGroups = new List<WireGroup>();
            _floors = new ObservableCollection<FloorViewModel>();
            _readOnlyFloors = new ReadOnlyObservableCollection<FloorViewModel>(_floors);

            _drawingElements = new ObservableCollection<DrawingElementViewModel>();
            _readonlyDrawingElements = new ReadOnlyObservableCollection<DrawingElementViewModel>(_drawingElements);

            _rooms = new ObservableCollection<RoomViewModel>();
            _readOnlyRooms = new ReadOnlyObservableCollection<RoomViewModel>(_rooms);

            // Default display state. These setters raise PropertyChanged during construction,
            // before any listener can be attached.
            PaintPipeCodes = true;
            PaintPipeLengths = true;
            ShowBranchModels = true;
            ShowCorrectedCoolingValues = true;

            PaintRoomNames = true;
            PaintIndoorUnitNames = true;

            // Built after the defaults, from the model stored above.
            _systemRestrictions = new TRestrictions(Model);

            // Delete removes this handler and UnDelete reattaches it, so calculation results reach
            // this view model only while it is not deleted.
            Model.CalculationsPerformed += OnModelCalculationsPerformed;
        }

        /// <summary>
        /// Casting a null view model yields null instead of throwing.
        /// </summary>
        public static explicit operator TSystem(SystemViewModelBase systemViewModel)
        {
            return systemViewModel != null ? systemViewModel.Model.LegacyModel : null;
        }

        /// <summary>
        /// DeleteAllFloors relies on derived classes to record each floor removal.
        /// </summary>
        public abstract void RecordRemoveFloorAction(FloorViewModel floorViewModel);
        #region RecordAction
        public void RecordMoveAction(IMovable movable, Point2D startLocation, Point2D endLocation)
        {
            MoveFromToAction action = new MoveFromToAction(movable, startLocation, endLocation);
            ActionManager.RecordAction(action);
        }

        /// <summary>
        /// Records both the old and the new value, whereas SetPropertyAction below records only the
        /// value to set. The optional index is passed through to the action unchanged.
        /// </summary>
        public void RecordChangePropertyAction(object target, string property, object oldValue, object newValue, object[] index = null)
        {
            ChangePropertyAction action = new ChangePropertyAction(target, property, oldValue, newValue, index);
            ActionManager.RecordAction(action);
        }

        public void RecordSetPropertyAction(object target, string property, object value, object[] index = null)
        {
            SetPropertyAction action = new SetPropertyAction(target, property, value, index);
            ActionManager.RecordAction(action);
        }

        public virtual void RecordAddViewModelAction(IViewModelContainer viewModelContainer, SystemElementViewModel model)
        {
            AddViewModelAction action = new AddViewModelAction(this, viewModelContainer, model);
             ActionManager.RecordAction(action);
        }

        public void RecordRemoveViewModelAction(IViewModelContainer viewModelContainer, SystemElementViewModel model)
        {            
            RemoveViewModelAction action = new RemoveViewModelAction(this, viewModelContainer, model);
            ActionManager.RecordAction(action);
        }

        public void RecordAddDrawingElementViewModelAction(IViewModelContainer viewModelContainer, DrawingElementViewModel model)
        {
            AddDrawingElementViewModelAction action = new AddDrawingElementViewModelAction(viewModelContainer, model);
            ActionManager.RecordAction(action);
        }

        public void RecordRemoveDrawingElementViewModelAction(IViewModelContainer viewModelContainer, DrawingElementViewModel model)
        {
            RemoveDrawingElementViewModelAction action = new RemoveDrawingElementViewModelAction(viewModelContainer, model);
            ActionManager.RecordAction(action);
        }

        public void RecordAddFloorAction(FloorViewModel floorViewModel)
        {
            AddFloorAction action = new AddFloorAction(this, floorViewModel);
            ActionManager.RecordAction(action);
        }

        /// <summary>
        /// Recorded as a generic invoke action, with AddRoom as the do step and RemoveRoom as the
        /// undo step.
        /// </summary>
        public void RecordAddRoomAction(RoomViewModel room)
        {
            RecordInvokeAction(AddRoom, RemoveRoom, room);
        }

        /// <summary>
        /// Runs inside one transaction so that the cleared unit references, the removed room plans,
        /// the room itself and the saved active system are recorded as a single change.
        /// </summary>
        public void RecordRemoveRoomAction(RoomViewModel room)
        {
            using (ActionManager.Transaction transaction = ActionManager.CreateTransaction())
            {
                // Clearing Room through recorded property actions lets these references be undone,
                // which the direct clearing inside RemoveRoom does not allow.
                foreach (IIndoorViewModel indoor in IndoorViewModels)
                    if (indoor.Room == room) RecordSetPropertyAction(indoor, "Room", null);

                // Plans whose Model is this room are copied with ToList before removal, because
                // removing them changes ViewModels. Each plan is removed through its own System.
                foreach (RoomPlanViewModel rPlan in
                    ViewModels.OfType<RoomPlanViewModel>().Where(rplan => rplan.Model == room).ToList())
                    rPlan.System.RecordRemoveViewModelAction(rPlan.ViewModelContainer, rPlan);

                RecordInvokeAction(RemoveRoom, AddRoom, room);
                RecordSaveCurrentActiveSystemAction();
                transaction.Commit();
            }
        }

        public void RecordConnectAction(ItemViewModelBase item, IEndPoint<ICommunicationViewModel, IItemViewModel> endpoint)
        {
            ConnectAction action = new ConnectAction(item, endpoint);
            ActionManager.RecordAction(action);
        }

        public void RecordDisconnectAction(ItemViewModelBase item, IEndPoint<ICommunicationViewModel, IItemViewModel> endpoint)
        {
            DisconnectAction action = new DisconnectAction(item, endpoint);
            ActionManager.RecordAction(action);
        }

        /// <summary>
        /// Stores the two delegates and the argument; the action object decides when each delegate
        /// is called with param.
        /// </summary>
        public void RecordInvokeAction<T>(Action<T> doMethod, Action<T> undoMethod, T param)
        {
            InvokeAction<T> action = new InvokeAction<T>(doMethod, undoMethod, param);
            ActionManager.RecordAction(action);
        }

        public void RecordInvokeAction(Action doMethod, Action undoMethod)
        {
            InvokeAction action = new InvokeAction(doMethod, undoMethod);
            ActionManager.RecordAction(action);
        }

        /// <summary>
        /// Pairs with RecordResumeCalculationsAction to bracket batched changes, as
        /// RecordSolenoidManualChangeModelAction does.
        /// </summary>
        public void RecordSuspendCalculationsAction()
        {
            SuspendCalculationsAction action = new SuspendCalculationsAction(this);
            ActionManager.RecordAction(action);
        }

        public void RecordResumeCalculationsAction()
        {
            ResumeCalculationsAction action = new ResumeCalculationsAction(this);
            ActionManager.RecordAction(action);
        }

        public virtual void RecordRemoveVrfItemAction(IViewModelContainer viewModelContainer, ItemViewModelBase vrfVisual)
        {
            RemoveItemViewModelAction action = new RemoveItemViewModelAction(this, viewModelContainer, vrfVisual);
            ActionManager.RecordAction(action);
        }

        public void RecordRoomChangeAction(IIndoorViewModel model, RoomViewModel room)
        {
            ProjectRoomAction action = new ProjectRoomAction(model, room);
            ActionManager.RecordAction(action);
        }

        public void RecordSaveCurrentActiveSystemAction()
        {
            SaveCurrentActiveSystemAction action = new SaveCurrentActiveSystemAction(this);
            ActionManager.RecordAction(action);
        }

        /// <summary>
        /// Does nothing for a deleted system or one without a project. Otherwise it makes this the
        /// project's active system, selects the given part if one is supplied and sets the schema.
        /// The floor actions call it on both do and undo.
        /// </summary>
        public void SwitchActiveSystemIfNeeded(Mounting.SystemViewModel.SystemPart systemPart, ActiveSchema activeSchema)
        {
            if (IsDeleted)
                return;

            if (Project != null)
            {
                // Assigns only when it differs, so a system that is already active is not set
                // again.
                if (Project.ActiveSystem != this)
                Project.ActiveSystem = this;

                if (systemPart != null)
                    systemPart.SystemViewModel.SetActiveSystemPart(systemPart);

                ActiveSchema = activeSchema;
            }
        }

        /// <summary>
        /// Changes a solenoid's model id and disconnects the pipes on slots that the new model does
        /// not have, all in one transaction with calculations suspended. For example, if the new
        /// model reports SlotsQty 4, connections on SlotNo 4 and 5 are disconnected and SlotNo 3
        /// stays connected.
        /// </summary>
        public virtual void RecordSolenoidManualChangeModelAction(ISolenoidViewModel solenoid, int newId)
        {
            using (ActionManager.Transaction transaction = ActionManager.CreateTransaction())
            {
                RecordSuspendCalculationsAction();
                TSSVK svkData = TSApplication.Instance.TALVATOData.GetSVKDataObjectbyId(newId);
                int newSlotQty = svkData.SlotsQty;

                // Gathers the communications on out-of-range slots; Cast throws if any of them is
                // not a PipeModel.
                List<PipeModel> disconnectTechModels = solenoid.Model.
                    EnumerateConnectionsToSlotsMapping().Where(pair => pair.Value.SlotNo >= newSlotQty).
                    Select(pair => pair.Key.Communication).Cast<PipeModel>().ToList();

                // The endpoints are copied with ToList before disconnect actions are recorded
                // against them. Only endpoints whose communication model is in the collected list
                // are disconnected.
                foreach (IEndPoint<ICommunicationViewModel, IItemViewModel> endPoint in
                    solenoid.GetEndPointsByCommunicationModel<PipeModel>().ToList())
                    if (disconnectTechModels.OfType<VrfCommunicationModel>().Contains(endPoint.Communication.Model))
                        ActionManager.RecordAction(new DisconnectAction(solenoid as ItemViewModelBase,
                                                                        endPoint));

                (solenoid as ItemViewModelBase).System.RecordSetPropertyAction(solenoid, "ModelId", newId);

                // Calculations resume only after the disconnects and the ModelId change are
                // recorded; the active system is then saved and the transaction committed.
                RecordResumeCalculationsAction();
                (solenoid as ItemViewModelBase).System.RecordSaveCurrentActiveSystemAction();
                transaction.Commit();
            }
        }
        #endregion RecordAction

        /// <summary>
        /// A communication or an item defers to its own CanBeRemovedByUser flag, text is always
        /// removable, and any other object, including null, is not.
        /// </summary>
        protected bool CanRemoveDrawingElement(object parameter)
        {
            var communicationViewModel = parameter as CommunicationViewModelBase;
            if (communicationViewModel != null) return communicationViewModel.CanBeRemovedByUser;
            var viewModelBase = (parameter as ItemViewModelBase);
            if (viewModelBase != null) return viewModelBase.CanBeRemovedByUser;
            if (parameter is TextViewModel) return true;
            return false;
        }

        public bool SystemElementExist(SystemElementViewModel elementViewModel)
        {
            return _elements.Contains(elementViewModel);
        }

        /// <summary>
        /// Runs a helper for each selected option, in the order written; indoor units are handled
        /// before controllers, groups, pipes, wires, floors and rooms. Each helper records its own
        /// actions.
        /// </summary>
        public virtual void ClearSystem(ClearSystemOptions options)
        {
            if (options.OutdoorUnits)
                DeleteOutdoors();
            if (options.IndoorUnits)
            {
                // Before the group wires are disconnected, indoor units in a group that use a
                // remote sensor get the sensor flag and sensor model reset through recorded
                // actions.
                foreach (IIndoorViewModel indoorViewModel in IndoorViewModels.Where(i => i.HasGroup).ToList().Where(ind => ind.RemoteSensor))
                {
                    ActionManager.RecordSetPropertyAction(indoorViewModel, "RemoteSensor", false);
                    ActionManager.RecordSetPropertyAction(indoorViewModel, "RemoteSensorModel", 0);
                }
                // The indoor units are detached from group wires before they are deleted. Group
                // routes are then rebuilt for every principle system in the project, which
                // requires Project to be set.
                DisconnectIndoorsFromGroupWires();
                DeleteItemViewModels<IIndoorViewModel>();

                Project.UpdateAllGroupRoutes(Project.Systems.OfType<Principle.SystemViewModel>().ToArray());
            }
            if (options.UnitControllers)
                RemoveControllers();
            if (options.Groups)
                DeleteGroups();
            if (options.Pipes)
                RemovePipeItems();
            if (options.Wires)
                RemoveWireItems();
            if (options.Floors)
                DeleteAllFloors();
            if (options.Rooms)
                DeleteAllRooms();
            if (options.InterfaceAdaptors)
                DeleteInterfaceAdaptors();
            if (options.BallValves)
                RemoveBallValves();
            if (options.ExtensionBallValves)
                RemoveExtensionBallValves();
            if (options.Solenoids)
                DeleteSolenoids();
            if (options.Texts)
                DeleteTexts();
            
            // The reset to Undefined is recorded, so it can be undone with the rest.
            if (options.SplitSystemType)
            {
                ActionManager.RecordSetPropertyAction(this, "SplitSystemType", SplitSystemType.Undefined);
            }
        }

        protected void DisconnectIndoorsFromGroupWires()
        {
            // One transaction covers all the group removals, and the unit list is copied with
            // ToList because removal changes group membership.
            using (ActionManager.Transaction transaction = ActionManager.CreateTransaction())
            {
                foreach (IIndoorViewModel indoor in ViewModels.OfType<IIndoorViewModel>().ToList())
                {
                    if (indoor.HasGroup)
                    {
                        RemoveIndoorFromGroup(indoor);
                    }
                }

                transaction.Commit();
            }
        }

        protected abstract void RemoveIndoorFromGroup(IIndoorViewModel indoorViewModel);
        public void DeleteOutdoors()
        {
            DeleteItemViewModels<IOutdoorViewModel>();
        }

        public override string ToString()
        {
            // Falls back to the default type name while SystemName is null.
            return SystemName ?? base.ToString();
        }

        public abstract void InsertSVK();

        /// <summary>
        /// Tries "&lt;prefix&gt; 1", "&lt;prefix&gt; 2" and so on until a name is free; the prefix
        /// is the translated "Unit", or "Unit" when the translator returns null. For example, if
        /// "Unit 1" and "Unit 2" exist, the loop returns "Unit 3". Only indoor units of this system
        /// are checked.
        /// </summary>
        public string GetAvailableUnitName()
        {
            string prefix = TSApplication.Instance.translator.GetPrintString("Unit") ?? "Unit";

            string unitName;

            int counter = 1;

            do
            {
                unitName = string.Format("{0} {1}", prefix, counter++);
            }
            while (!IsUnitNameUnique(unitName));

            return unitName;
        }

        public bool IsUnitNameUnique(string unitName)
        {
            // The comparison is case-sensitive and uses the current culture.
            return !IndoorViewModels.Any(indoorViewModel => string.Equals(indoorViewModel.UnitName, unitName, StringComparison.CurrentCulture));
        }

        /// <summary>
        /// Shows in the property grid only the properties that carry no BrowsableAttribute at all,
        /// here EquivalentRatio, SystemNo and SystemName plus any unmarked properties of the
        /// derived type. Each one is wrapped in a DynamicPropertyDescriptor.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            return new PropertyDescriptorCollection(GetType()
                .GetProperties()
                .Where(prop => prop.GetCustomAttributes(typeof(BrowsableAttribute), false).Length == 0).Select(propertyInfo => new DynamicPropertyDescriptor(propertyInfo))
                .Cast<PropertyDescriptor>().ToArray());
        }

        protected abstract void DeleteTexts();

        protected abstract void DeleteGroups();

        public abstract void DeleteSolenoids();

        public abstract void RemovePipeItems();

        public abstract void RemoveWireItems();

        /// <summary>
        /// Picks new outdoor models from a division. A division with combinations is matched by
        /// unit count and total HP, and one without combinations is matched unit by unit by HP.
        /// </summary>
        public void ChangeOutdoorForNewSystem(TSOutdoorDivision outdoorDivision)
        {
            if (outdoorDivision.HasCombinations)
            {
                // Only combinations with the same number of outdoor units as this system qualify;
                // if none qualify, the outdoor units are deleted instead.
                IEnumerable<TSOUCombination> combs = outdoorDivision.OutdoorCombinations.Where(c => c.NumberOfOutdoors == OutdoorViewModels.Count());
                if (combs.Count() == 0)
                {
                    DeleteOutdoors();
                    return;
                }

                // Chooses the combination whose total HP is closest to the current total, then
                // assigns its models smallest to smallest. For example, current units of 8 and 12
                // HP (total 20) prefer {10,10} (difference 0) over {8,14} (difference 2); the 8 HP
                // unit gets the first 10 and the 12 HP unit the second. On a tie, OrderBy keeps
                // the first combination listed.
                float hpNeeded = OutdoorViewModels.Sum(o => o.Model.Data.HP);
                List<TSOutdoor> units = combs.OrderBy(c => Math.Abs(c.OutdoorDataObjects.Sum(o => o.HP) - hpNeeded)).First().OutdoorDataObjects.OrderBy(o => o.HP).ToList();
                foreach (IOutdoorViewModel outdoorViewModel in OutdoorViewModels.OrderBy(o => o.Model.Data.HP))
                {
                    ActionManager.RecordAction(new SetPropertyAction(outdoorViewModel, "ModelName", units.First().model));
                    units.RemoveAt(0);
                }
            }
            else
            {
                foreach (IOutdoorViewModel outdoorViewModel in OutdoorViewModels)
                {
                    // Clears the model image first, as a recorded action, before a new model name
                    // is set.
                    ActionManager.RecordAction(new SetPropertyAction(outdoorViewModel.Model,"Image",null));
                    TOutdoor legacyOutdoor = outdoorViewModel.Model.LegacyModel;
                    // The HP to match is looked up from the current legacy model name.
                    float hpNeeded = TSApplication.Instance.TALVATOData.getOutdoorHP(legacyOutdoor.Model);
                    string outdoorModel = string.Empty;
                    string fallbackModel = string.Empty;
                    float fallbackHP = 0;
                    bool modelFound = false;
                    // Scans in list order. An exact HP match is used at once; otherwise the first
                    // larger unit is remembered, and the largest unit that does not take that
                    // branch becomes the fallback. For example, with a need of 10 HP and units 8,
                    // 12 and 14: 8 becomes the fallback, 12 the candidate, and 14 replaces the
                    // fallback, so 12 is chosen.
                    foreach (TSOutdoor outdoor in outdoorDivision.outdoorUnits)
                    {
                        if (MathUtils.Equals(outdoor.HP, hpNeeded))
                        {
                            ActionManager.RecordAction(new SetPropertyAction(outdoorViewModel, "ModelName", outdoor.model));
                            modelFound = true;
                            break;
                        }
                        if (outdoor.HP > hpNeeded && outdoorModel == string.Empty)
                            outdoorModel = outdoor.model;
                        else if (fallbackHP < outdoor.HP)
                        {
                            fallbackHP = outdoor.HP;
                            fallbackModel = outdoor.model;
                        }
                    }
                    // If no larger unit was seen, the largest unit met is used; with an empty unit
                    // list both names are empty and ModelName is set to an empty string.
                    if (!modelFound)
                    {
                        ActionManager.RecordAction(new SetPropertyAction(outdoorViewModel, "ModelName", outdoorModel != string.Empty ? outdoorModel : fallbackModel));
                    }
                }
            }
        }

        #region Element methods
        /// <summary>
        /// Adds the room to the view list and to the model list; RemoveRoom reverses both.
        /// RecordAddRoomAction and RecordRemoveRoomAction use this pair as do and undo.
        /// </summary>
        public void AddRoom(RoomViewModel roomViewModel)
        {
            _rooms.Add(roomViewModel);
            _model.Rooms.Add(roomViewModel.Model);
        }

        public virtual void RemoveRoom(RoomViewModel roomViewModel)
        {
            // Clears references directly without recording them, so undoing through AddRoom does
            // not restore them. RecordRemoveRoomAction records these clears separately first.
            foreach(IIndoorViewModel indoor in IndoorViewModels)
                if (indoor.Room == roomViewModel)
                    indoor.Room = null;

            _model.Rooms.Remove(roomViewModel.Model);
            _rooms.Remove(roomViewModel);
        }

        protected void DeleteItemViewModels<T>() where T : IItemViewModel
        {
            using (ActionManager.Transaction transaction = ActionManager.CreateTransaction())
            {
                // The list is copied with ToList because each Remove changes ViewModels; one
                // transaction groups all the removals.
                foreach (T viewModel in this.ViewModels.OfType<T>().ToList())
                {
                    viewModel.Remove();
                }
                transaction.Commit();
            }
        }

        protected void DeleteCommunicationViewModels<T>() where T : ICommunicationViewModel
        {
            using (ActionManager.Transaction transaction = ActionManager.CreateTransaction())
            {
                foreach (T viewModel in this.ViewModels.OfType<T>().ToList())
                {
                    viewModel.Remove();
                }
                transaction.Commit();
            }
        }

        /// <summary>
        /// Returns an empty list when there is no project, otherwise the project's groups
        /// containing an item of this system, ordered by Id.
        /// </summary>
        public List<WireGroup> GetInvolvedWireGroups()
        {
            if (Project == null)
                return new List<WireGroup>();
            else
                return Project.WireGroups.Where(g => g.Items.Any(i => i.System == this)).OrderBy(g => g.Id).ToList();
        }

        /// <summary>
        /// Ignores a floor that is already present, so repeated do steps do not duplicate it.
        /// InsertFloor does not check for duplicates, and its index must be between 0 and Count.
        /// </summary>
        public void AddFloor(FloorViewModel floorViewModel)
        {
            if (!_floors.Contains(floorViewModel))
                _floors.Add(floorViewModel);
        }

        protected internal void InsertFloor(FloorViewModel floorViewModel, int index)
        {
            _floors.Insert(index, floorViewModel);
        }

        protected internal void RemoveFloor(FloorViewModel floorViewModel)
        {
            _floors.Remove(floorViewModel);
        }

        /// <summary>
        /// Also tells the element which system it belongs to, so the list and the element's
        /// back-reference stay consistent; removal undoes both.
        /// </summary>
        protected void AddSystemElement(SystemElementViewModel elementViewModel)
        {
            _elements.Add(elementViewModel);
            elementViewModel.AddToSystem(this);
        }

        protected void RemoveSystemElement(SystemElementViewModel elementViewModel)
        {
            _elements.Remove(elementViewModel);
            elementViewModel.RemoveFromSystem(this);
        }

        public void AddDrawingElement(DrawingElementViewModel viewModel)
        {
            _drawingElements.Add(viewModel);
        }

        public void RemoveDrawingElement(DrawingElementViewModel viewModel)
        {
            _drawingElements.Remove(viewModel);
        }
        #endregion Element methods

        #region Private methods

        #region Nested Type: AddFloorAction

        /// <summary>
        /// Undoable addition of a floor. Both directions re-activate the system with the
        /// ActiveSystemPart and ActiveSchema taken from the base action.
        /// </summary>
        private class AddFloorAction : SystemViewModelAction
        {
            private readonly FloorViewModel _floorViewModel;

            public AddFloorAction(SystemViewModelBase systemViewModel, FloorViewModel floorViewModel)
                : base(systemViewModel)
            {
                _floorViewModel = floorViewModel;
            }

            protected override void DoCore()
            {
                SystemViewModel.AddFloor(_floorViewModel);
                SystemViewModel.SwitchActiveSystemIfNeeded(ActiveSystemPart, ActiveSchema);
            }
            protected override void UndoCore()
            {
                SystemViewModel.RemoveFloor(_floorViewModel);
                SystemViewModel.SwitchActiveSystemIfNeeded(ActiveSystemPart, ActiveSchema);
            }
        }

        #endregion

        #region Nested Type: RemoveFloorAction

        /// <summary>
        /// Mirror of AddFloorAction: do removes the floor and undo adds it back, with the same
        /// re-activation of the system.
        /// </summary>
        protected class RemoveFloorAction : SystemViewModelAction
        {
            private readonly FloorViewModel _floorViewModel;

            public RemoveFloorAction(SystemViewModelBase systemViewModel, FloorViewModel floorViewModel)
                : base(systemViewModel)
            {
                _floorViewModel = floorViewModel;
            }

            protected override void DoCore()
            {
                SystemViewModel.RemoveFloor(_floorViewModel);
                SystemViewModel.SwitchActiveSystemIfNeeded(ActiveSystemPart, ActiveSchema);
            }
            protected override void UndoCore()
            {
                SystemViewModel.AddFloor(_floorViewModel);
                SystemViewModel.SwitchActiveSystemIfNeeded(ActiveSystemPart, ActiveSchema);
            }
        }

        #endregion

        /// <summary>
        /// Walks from the last index down, so the remaining indexes stay valid if a recorded
        /// removal takes effect at once. One transaction groups all the removals.
        /// </summary>
        private void DeleteAllFloors()
        {
            using (ActionManager.Transaction transaction = ActionManager.CreateTransaction())
            {
                for (int index = this.Floors.Count - 1; index >= 0; index--)
                {
                    RecordRemoveFloorAction(this.Floors[index]);
                }

                transaction.Commit();
            }
        }

        /// <summary>
        /// Walks backward for the same reason; each RecordRemoveRoomAction opens its own
        /// transaction inside this one.
        /// </summary>
        private void DeleteAllRooms()
        {
            using (ActionManager.Transaction transaction = ActionManager.CreateTransaction())
            {
                for (int index = this.Rooms.Count - 1; index >= 0; index--)
                {
                    RecordRemoveRoomAction(this.Rooms[index]);
                }

                transaction.Commit();
            }
        }

        /// <summary>
        /// For each indoor unit of this system, resets the main and sub controller numbers and
        /// models, the wireless and sensor flags and the adaptor flag to zero or false, with one
        /// recorded action per property.
        /// </summary>
        private void RemoveControllers()
        {
            foreach (IIndoorViewModel item in ViewModels.OfType<IIndoorViewModel>().ToList())
            {
                RecordSetPropertyAction(item, "MainController", 0);
                RecordSetPropertyAction(item, "SubController", 0);
                RecordSetPropertyAction(item, "MainControllerModel", 0);
                RecordSetPropertyAction(item, "SubControllerModel", 0);
                RecordSetPropertyAction(item, "SpecialisedWirelessMain", false);
                RecordSetPropertyAction(item, "SpecialisedWirelessSub", false);
                RecordSetPropertyAction(item, "T10", false);
                RecordSetPropertyAction(item, "RemoteSensor", false);
                RecordSetPropertyAction(item, "RemoteSensorModel", 0);
                RecordSetPropertyAction(item, "InterfaceAdaptorForFsm", false);
            }
        }

        /// <summary>
        /// Returns the names or numbers of all project systems, this one included; any other
        /// property name throws NotSupportedException. It reads Project without a null check.
        /// </summary>
        IEnumerable<object> IUniquePropertyProvider.GetUniqueItems(string propertyName)
        {
            if (propertyName == "SystemName")
            {
                return Project.Systems.Select(system => (object)system.SystemName);
            }
            if (propertyName == "SystemNo")
            {
                return Project.Systems.Select(system => (object)system.SystemNo);
            }
            throw new NotSupportedException();
        }
        #endregion Private methods

        /// <summary>
        /// Safe to call twice: the guard stops a second call from removing the handler again.
        /// </summary>
        internal virtual void Delete()
        {
            if (IsDeleted != true)
            {
                Model.CalculationsPerformed -= OnModelCalculationsPerformed;
                _isDeleted = true;
            }
        }

        /// <summary>
        /// The guard stops a second handler subscription, which would make calculation results be
        /// handled twice.
        /// </summary>
        internal virtual void UnDelete()
        {
            if (IsDeleted == true)
            {
                Model.CalculationsPerformed += OnModelCalculationsPerformed;
                _isDeleted = false;
            }
        }

        /// <summary>
        /// Derived classes react to model recalculations here; it is called only while the system
        /// is not deleted.
        /// </summary>
        protected abstract void OnModelCalculationsPerformed(object sender, CalculationsPerformedEventArgs e);

        public void Dispose()
        {
        }

        /// <summary>
        /// Derived classes supply these removals, which ClearSystem calls when the matching option
        /// is set.
        /// </summary>
        protected abstract void DeleteInterfaceAdaptors();

        protected abstract void RemoveBallValves();

        protected abstract void RemoveExtensionBallValves();
    }
}
