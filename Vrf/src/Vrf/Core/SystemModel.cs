/*
 * Wraps a legacy TSystem and keeps typed lists of the element models (indoors, outdoors, pipes,
 * wires, branches, valves, connectors, adaptors), mirroring most additions and removals into the
 * legacy object's own lists. PerformCalculations rebuilds the legacy system from the model graph.
 * It clears the legacy lists, sets pipe and wire directions, finds the main pipe and root outdoor,
 * and then walks the pipe tree depth first. Pipes that run through connectors or ball valves are
 * merged into one cloned legacy pipe with segments. After that it computes pipe and wire lengths,
 * validates groups and controllers, runs the AHU and WHE calculations, recalculates pipe diameters
 * and duties, and runs a chain of Validator steps in which each step adds warnings and returns the
 * next. A nesting counter lets callers batch changes between SuspendCalculations and
 * ResumeCalculations. The _pipes map carries results from merged legacy pipes back to their
 * models, and _breakIds holds the break ids handed out.
 */
namespace Vrf.Core
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Text;
    using Pelveza.Collections;
    using LanriDor;
    using LanriDor.Classes;
    using LanriDor.Components;
    using Vrf.Core.Legacy;
    using Vrf.Core.Localization;
    /// <summary>
    /// Most public properties read and write straight through to the legacy TSystem without raising
    /// PropertyChanged; UncontrolledIndoorCount is the only one here that notifies.
    /// </summary>
    public sealed class SystemModel : ObservableObject, ILegacyModel<TSystem>
    {
        /// <summary>
        /// The wrapped legacy system, fixed for the lifetime of this object. The constructor
        /// installs a WheCalculations on it, and every PerformCalculations empties and refills its
        /// lists.
        /// </summary>
        private readonly TSystem _legacyModel;
        /// <summary>
        /// Backing delegate for ModelAdded; OnModelAdded raises it as the last step of AddModel, so
        /// handlers see the model already in the typed and legacy lists.
        /// </summary>
        private EventHandler<ModelEventArgs> _modelAdded;
        /// <summary>
        /// Backing delegate for ModelRemoved; it is raised before the model's SystemModel is
        /// cleared, so handlers can still reach this system through the removed model.
        /// </summary>
        private EventHandler<ModelEventArgs> _modelRemoved;
        /// <summary>
        /// Indoors are kept in an ObservableCollection, so the read-only view exposed by Indoors
        /// forwards change notifications; the other element kinds use plain lists.
        /// </summary>
        private readonly ObservableCollection<IndoorModel> _indoorModels;
        private readonly ReadOnlyObservableCollection<IndoorModel> _readOnlyIndoorModels;
        private readonly List<OutdoorModel> _outdoorModels;
        private readonly ReadOnlyCollection<OutdoorModel> _readOnlyOutdoorModel;
        private readonly List<PipeModel> _pipeModels;
        private readonly ReadOnlyCollection<PipeModel> _readOnlyPipeModel;
        private readonly List<ControlWireModel> _controlWireModels;
        private readonly ReadOnlyCollection<ControlWireModel> _readOnlyControlWireModel;
        private readonly List<GroupWireModel> _groupWireModels;
        private readonly ReadOnlyCollection<GroupWireModel> _readOnlyGroupWireModel;
        private readonly List<PipeBranchModel> _pipeBranchModels;
        private readonly ReadOnlyCollection<PipeBranchModel> _readOnlyPipeBranchModel;
        private readonly List<CommunicationConnector> _communicationConnectorModels;
        private readonly ReadOnlyCollection<CommunicationConnector> _readOnlyCommunicationConnectorModels;
        private readonly List<SolenoidModel> _solenoidModels;
        private readonly ReadOnlyCollection<SolenoidModel> _readOnlySolenoidModel;
        private readonly List<ExtensionBallValveModel> _extensionBallValveModels;
        private readonly ReadOnlyCollection<ExtensionBallValveModel> _readOnlyExtensionBallValveModels;
        private readonly List<BallValveModel> _ballValveModels;
        private readonly ReadOnlyCollection<BallValveModel> _readOnlyBallValveModels;
        private readonly List<WireBranchModel> _wireBranchModels;
        private readonly ReadOnlyCollection<WireBranchModel> _readOnlyWireBranchModel;
        private readonly List<InterfaceAdaptorModel> _interfaceAdaptorModels;
        private readonly ReadOnlyCollection<InterfaceAdaptorModel> _readOnlyInterfaceAdaptorModel;
        /// <summary>
        /// Maps each registered runtime type to its list. AddModel, RemoveModel and ModelExist
        /// index it with model.GetType(), so an element whose exact runtime type was not registered
        /// in the constructor throws KeyNotFoundException. Three branch types share one list, which
        /// is why GetCompositeEquipmentItems applies Distinct to the values.
        /// </summary>
        private readonly Dictionary<Type, IList> _modelTypes;
        /// <summary>
        /// Wire groups are not registered in _modelTypes and are exposed writable; ValidateGroups
        /// drops any group with fewer than two items.
        /// </summary>
        private readonly ObservableCollection<WireGroupModel> _wireGroups;
        /// <summary>
        /// Cached value behind UncontrolledIndoorCount, compared so that PropertyChanged fires only
        /// when the count actually changes.
        /// </summary>
        private int _uncontrolledIndoorCount;
        /// <summary>
        /// Bound to this system's legacy model in the constructor; PerformCalculations uses it to
        /// recalculate pipe diameters on the rebuilt legacy system.
        /// </summary>
        private readonly SysUtils _sysUtils;
        private EventHandler<CalculationsPerformedEventArgs> m_CalculationsPerformed;
        private EventHandler<EventArgs> m_BeforeCalculations;
        /// <summary>
        /// Nesting depth of SuspendCalculations calls. PerformCalculations returns at once while it
        /// is above zero, and ResumeCalculations runs one calculation when it drops back to zero.
        /// </summary>
        private int _suspendCalculationsCount;
        /// <summary>
        /// Result of the last ValidatePipes; stays false until the first calculation that reaches
        /// the validation.
        /// </summary>
        private bool _isPipingSchemeValid;
        /// <summary>
        /// Result of the last ValidateWires; it is true when the system has no control wires at
        /// all.
        /// </summary>
        private bool _isWiringSchemeValid;
        /// <summary>
        /// Holds the per-indoor AHU kit warnings and the common AHU warnings that the validator
        /// chain reports and clears.
        /// </summary>
        private readonly AhuCalculations _ahuCalculations;
        /// <summary>
        /// Starts from a new, empty legacy system.
        /// </summary>
        public SystemModel()
            : this(new TSystem())
        {
        }
        /// <summary>
        /// Maps each cloned legacy pipe built by PopulateOldSystem across connectors or ball valves
        /// to the pipe models it covers, in walk order. PerformCalculations clears it before each
        /// walk, and PopulateConnectorPipes copies the sizes from each clone back to those models.
        /// </summary>
        private readonly Dictionary<TPipe, IList<PipeModel>> _pipes = new Dictionary<TPipe, IList<PipeModel>>();
        /// <summary>
        /// Creates each list, registers it under its element type in _modelTypes and wraps it in a
        /// read-only view. The views are live wrappers, so later additions show through them.
        /// </summary>
        public SystemModel(TSystem legacyModel)
        {
            _legacyModel = legacyModel;
            _sysUtils = new SysUtils(TSApplication.Instance, _legacyModel);
            _modelTypes = new Dictionary<Type, IList>();
            _wireGroups = new ObservableCollection<WireGroupModel>();
            _indoorModels = new ObservableCollection<IndoorModel>();
            // Registration is keyed by exact runtime type; a subclass of IndoorModel would need
            // its own entry to be accepted by AddModel.
            _modelTypes.Add(typeof(IndoorModel), _indoorModels);
            _readOnlyIndoorModels = new ReadOnlyObservableCollection<IndoorModel>(_indoorModels);
            _outdoorModels = new List<OutdoorModel>();
            _modelTypes.Add(typeof(OutdoorModel), _outdoorModels);
            _readOnlyOutdoorModel = _outdoorModels.AsReadOnly();
            _pipeModels = new List<PipeModel>();
            _modelTypes.Add(typeof(PipeModel), _pipeModels);
            _readOnlyPipeModel = _pipeModels.AsReadOnly();
            _controlWireModels = new List<ControlWireModel>();
            _modelTypes.Add(typeof(ControlWireModel), _controlWireModels);
            _readOnlyControlWireModel = _controlWireModels.AsReadOnly();
            _groupWireModels = new List<GroupWireModel>();
            _modelTypes.Add(typeof(GroupWireModel), _groupWireModels);
            _readOnlyGroupWireModel = _groupWireModels.AsReadOnly();
            _pipeBranchModels = new List<PipeBranchModel>();
            _modelTypes.Add(typeof(PipeBranchModel), _pipeBranchModels);
            // SplitPipeBranchModel and HeaderModel share the PipeBranchModel list, so PipeBranches
            // holds all three kinds and GetModelsList maps all of them to the legacy Branches
            // list.
            _modelTypes.Add(typeof(SplitPipeBranchModel), _pipeBranchModels);
            _modelTypes.Add(typeof(HeaderModel), _pipeBranchModels);
            _readOnlyPipeBranchModel = _pipeBranchModels.AsReadOnly();
            _communicationConnectorModels = new List<CommunicationConnector>();
            _modelTypes.Add(typeof(CommunicationConnector), _communicationConnectorModels);
            _readOnlyCommunicationConnectorModels = _communicationConnectorModels.AsReadOnly();
            _solenoidModels = new List<SolenoidModel>();
            _modelTypes.Add(typeof(SolenoidModel), _solenoidModels);
            _readOnlySolenoidModel = _solenoidModels.AsReadOnly();
            _extensionBallValveModels = new List<ExtensionBallValveModel>();
            _modelTypes.Add(typeof(ExtensionBallValveModel), _extensionBallValveModels);
            _readOnlyExtensionBallValveModels = _extensionBallValveModels.AsReadOnly();
            _ballValveModels = new List<BallValveModel>();
            _modelTypes.Add(typeof(BallValveModel), _ballValveModels);
            _readOnlyBallValveModels = _ballValveModels.AsReadOnly();
            _wireBranchModels = new List<WireBranchModel>();
            _modelTypes.Add(typeof(WireBranchModel), _wireBranchModels);
            _readOnlyWireBranchModel = _wireBranchModels.AsReadOnly();
            _interfaceAdaptorModels = new List<InterfaceAdaptorModel>();
            _modelTypes.Add(typeof(InterfaceAdaptorModel), _interfaceAdaptorModels);
            _readOnlyInterfaceAdaptorModel = _interfaceAdaptorModels.AsReadOnly();
            
            // The legacy system receives a WheCalculations built on this wrapper, so legacy code
            // can reach the model-level data through it.
            _legacyModel.WheCalculations = new WheCalculations(this);
            _ahuCalculations = new AhuCalculations(this);
            // These setters write into the legacy model, so any contemporary ratios carried by a
            // passed-in TSystem are replaced with the values from ExtraData.
            CoolingContemporaryRatio = ExtraData.GetParam<float>(SimpleDataParams.CoolingContemporaryRatio);
            HeatingContemporaryRatio = ExtraData.GetParam<float>(SimpleDataParams.HeatingContemporaryRatio);
        }
        /// <summary>
        /// Explicit accessors around the private delegate field, which OnModelAdded copies before
        /// invoking.
        /// </summary>
        public event EventHandler<ModelEventArgs> ModelAdded
        {
            add { _modelAdded += value; }
            remove { _modelAdded -= value; }
        }
        public event EventHandler<ModelEventArgs> ModelRemoved
        {
            add { _modelRemoved += value; }
            remove { _modelRemoved -= value; }
        }
        /// <summary>
        /// Registers the model in four ordered steps: it points the model at this system, stores it
        /// in its typed list, adds its legacy object to the matching legacy list where
        /// GetModelsList maps one, and runs the AHU or WHE calculation for indoors. Only after
        /// these steps does it raise ModelAdded. A null model throws ArgumentNullException before
        /// anything changes.
        /// </summary>
        public void AddModel<T>(T model) where T : SystemElementModel
        {
            if (ReferenceEquals(model, null))
            {
                throw new ArgumentNullException("model");
            }
            model.SystemModel = this;
            Type type = model.GetType();
            // List.Add does not check for duplicates, so adding the same model twice stores it
            // twice; ModelExist can be used beforehand.
            _modelTypes[type].Add(model);
            // Returns null for wires, wire branches, connectors and interface adaptors, whose
            // legacy objects are not added here. ClearOldSystem and PopulateOldSystem rebuild the
            // legacy lists on the next calculation in any case.
            ArrayList modelsList = GetModelsList(model);
            if (modelsList != null)
            {
                // The legacy object is reached through ILegacyModel<object>, so every element kind
                // that GetModelsList maps must expose its legacy object this way.
                modelsList.Add(((ILegacyModel<object>)model).LegacyModel);
            }
            PerformAdditionalActionsOnAddModel(model);
            OnModelAdded(model);
        }
        /// <summary>
        /// Mirrors AddModel in reverse. Removing a model that is not in the list does not throw:
        /// List.Remove returns false, the remaining steps still run and ModelRemoved is still
        /// raised. SystemModel is cleared last, so event handlers can still reach this system
        /// through the model.
        /// </summary>
        public void RemoveModel<T>(T model) where T : SystemElementModel
        {
            if (ReferenceEquals(model, null))
            {
                throw new ArgumentNullException("model");
            }
            Type type = model.GetType();
            _modelTypes[type].Remove(model);
            ArrayList modelsList = GetModelsList(model);
            
            if (modelsList != null)
            {
                modelsList.Remove(((ILegacyModel<object>)model).LegacyModel);
            }
            // For indoors this drops any AHU kit warnings kept for the model, so the validator
            // chain no longer reports them.
            PerformAdditionalActionsOnRemoveModel(model);
            OnModelRemoved(model);
            model.SystemModel = null;
        }
        /// <summary>
        /// Adds or removes a model known only by its interface, as the add and remove actions hold it.
        /// </summary>
        public void AddModel(IVrfModel model)
        {
            // The cast throws InvalidCastException for an IVrfModel that is not a
            // SystemElementModel. The generic call still uses the runtime type for the _modelTypes
            // lookup, so the model lands in the right list.
            AddModel((SystemElementModel)model);
        }
        public void RemoveModel(IVrfModel model)
        {
            RemoveModel((SystemElementModel)model);
        }
        /// <summary>
        /// Looks in the list registered for the model's exact runtime type; an unregistered type
        /// throws KeyNotFoundException instead of returning false.
        /// </summary>
        public bool ModelExist<T>(T model) where T : SystemElementModel
        {
            if (ReferenceEquals(model, null))
            {
                throw new ArgumentNullException("model");
            }
            Type type = model.GetType();
            return _modelTypes[type].Contains(model);
        }
        /// <summary>
        /// Returned writable, unlike the element lists; callers add and remove groups directly, and
        /// ValidateGroups prunes groups that have fewer than two items.
        /// </summary>
        public ObservableCollection<WireGroupModel> WireGroups
        {
            get { return _wireGroups; }
        }
        /// <summary>
        /// A live read-only view; changes made through AddModel and RemoveModel raise collection
        /// notifications on it.
        /// </summary>
        public ReadOnlyObservableCollection<IndoorModel> Indoors
        {
            get { return _readOnlyIndoorModels; }
        }
        /// <summary>
        /// Typed as IList but backed by a ReadOnlyCollection, so Add or Remove through this
        /// property throws NotSupportedException; use AddModel or RemoveModel instead.
        /// </summary>
        public IList<OutdoorModel> Outdoors
        {
            get { return _readOnlyOutdoorModel; }
        }
        public IList<PipeModel> Pipes
        {
            get { return _readOnlyPipeModel; }
        }
        public IList<ExtensionBallValveModel> ExtensionBallValves
        {
            get { return _readOnlyExtensionBallValveModels; }
        }
        public IList<BallValveModel> BallValves
        {
            get { return _readOnlyBallValveModels; }
        }
        public IList<ControlWireModel> ControlWires
        {
            get { return _readOnlyControlWireModel; }
        }
        public IList<GroupWireModel> GroupWires
        {
            get { return _readOnlyGroupWireModel; }
        }
        public IList<PipeBranchModel> PipeBranches
        {
            get { return _readOnlyPipeBranchModel; }
        }
        public IList<CommunicationConnector> CommunicationConnectors
        {
            get { return _readOnlyCommunicationConnectorModels; }
        }
        public IList<SolenoidModel> Solenoids
        {
            get { return _readOnlySolenoidModel; }
        }
        public IList<WireBranchModel> WireBranchs
        {
            get { return _readOnlyWireBranchModel; }
        }
        public IList<InterfaceAdaptorModel> InterfaceAdaptors
        {
            get { return _readOnlyInterfaceAdaptorModel; }
        }
        /// <summary>
        /// ValidateSimultaneousSharedModeRatio warns for three-pipe systems when this or the
        /// heating ratio equals 100.
        /// </summary>
        public float CoolingContemporaryRatio
        {
            get { return LegacyModel.CoolingContemporaryRatio; }
            set { LegacyModel.CoolingContemporaryRatio = value; }
        }
        public float HeatingContemporaryRatio
        {
            get { return LegacyModel.HeatingContemporaryRatio; }
            set { LegacyModel.HeatingContemporaryRatio = value; }
        }
        public bool CoolingOnly
        {
            get { return LegacyModel.coolingOnly; }
            set { LegacyModel.coolingOnly = value; }
        }
        /// <summary>
        /// SelectValidatorAccordingToSystemType switches on this string to choose the
        /// system-specific validators, and CalculateWheNominals matches it against the capacity
        /// variations.
        /// </summary>
        public string GetSystemType()
        {
            return LegacyModel.getSystemType(TSApplication.Instance.TALVATOData);
        }
        public string SystemName
        {
            get { return LegacyModel.SystemName; }
            set { LegacyModel.SystemName = value; }
        }
        /// <summary>
        /// Read-only here; the legacy model decides whether it is a copy made for an extension.
        /// </summary>
        public bool IsCopyForExtension
        {
            get { return LegacyModel.IsCopyForExtension; }
        }
        public bool SplitSystem
        {
            get { return LegacyModel.splitSystem; }
            set { LegacyModel.splitSystem = value; }
        }
        public bool ThreePipe
        {
            get { return LegacyModel.threePipe; }
            set { LegacyModel.threePipe = value; }
        }
        public bool FsMulti
        {
            get { return LegacyModel.fsMulti; }
            set { LegacyModel.fsMulti = value; }
        }
        public SystemType SystemType
        {
            get { return LegacyModel.SystemType; }
            set { LegacyModel.SystemType = value; }
        }
        /// <summary>
        /// The legacy field is a float, so a double written here comes back rounded to float
        /// precision; for example 0.1 is read back as about 0.10000000149.
        /// </summary>
        public double EquivalentRatio
        {
            get { return LegacyModel.equivalentRatio; }
            set { LegacyModel.equivalentRatio = (float)value; }
        }
        public int Id
        {
            get { return LegacyModel.id; }
            set { LegacyModel.id = value; }
        }
        public int SystemNo
        {
            get { return LegacyModel.systemNo; }
            set { LegacyModel.systemNo = value; }
        }
        public bool LengthOrHeightChanged
        {
            get { return LegacyModel.lengthOrHeightChanged; }
            set { LegacyModel.lengthOrHeightChanged = value; }
        }
        /// <summary>
        /// The legacy model stores an int. The cast does not check the range, so an int with no
        /// matching member comes back as an unnamed SplitSystemType value.
        /// </summary>
        public SplitSystemType SplitSystemType
        {
            get { return (SplitSystemType)LegacyModel.SplitSystemType; }
            set { LegacyModel.SplitSystemType = (int)value; }
        }
        public int SNetNumber
        {
            get { return LegacyModel.SNetNumber; }
            set { LegacyModel.SNetNumber = value; }
        }
        public bool IsPipesUpsizedManualyForMini
        {
            get { return LegacyModel.IsPipesUpsizedManualyForMini; }
            set { LegacyModel.IsPipesUpsizedManualyForMini = value; }
        }
        public TDesignConditions DesignConditions
        {
            get { return LegacyModel.designConditions; }
            set { LegacyModel.designConditions = value; }
        }
        public ArrayList Rooms
        {
            get { return LegacyModel.Rooms; }
            set { LegacyModel.Rooms = value; }
        }

        /// <summary>
        /// The catalogue combination of the first outdoor's division made of exactly this system's
        /// outdoor units, in any order; null when the catalogue lists none.
        /// </summary>
        public TSOUCombination GetCurrentOutdoorCombination()
        {
            // Reads the legacy OutdoorUnits, which ClearOldSystem refills and PerformCalculations
            // reorders so the root outdoor is first; the division used below is therefore the root
            // outdoor's after a successful calculation.
            List<TOutdoor> outdoors = LegacyModel.OutdoorUnits.OfType<TOutdoor>().ToList();
            // No outdoors, or a first outdoor without catalogue data, gives null rather than a
            // combination lookup.
            if (outdoors.Count == 0 || outdoors[0].OutdoorDataObject == null)
            {
                return null;
            }
            int divisionId = outdoors[0].OutdoorDataObject.division.id;
            // Both sides are sorted before comparison and duplicates are kept. For example,
            // outdoors B, A, A become A, A, B and match a combination listed as A, B, A, but not
            // one listed as A, B.
            List<string> models = outdoors.Select(outdoor => outdoor.Model).OrderBy(model => model).ToList();
            return TSApplication.Instance.TALVATOData.OUCombinations.OfType<TSOUCombination>()
                .FirstOrDefault(combination => combination.OUDivisionID == divisionId && combination.OutdoorModels.OrderBy(model => model).SequenceEqual(models));
        }
        public TProject Project
        {
            get { return LegacyModel.project; }
            set { LegacyModel.project = value; }
        }
        /// <summary>
        /// The setter always writes the legacy numIUsUncontrolled, even when the value is
        /// unchanged, but it raises PropertyChanged only on a change.
        /// </summary>
        public int UncontrolledIndoorCount
        {
            get { return _uncontrolledIndoorCount; }
            private set
            {
                LegacyModel.numIUsUncontrolled = value;
                if (_uncontrolledIndoorCount != value)
                {
                    _uncontrolledIndoorCount = value;
                    NotifyPropertyChanged("UncontrolledIndoorCount");
                }
            }
        }
        /// <summary>
        /// The design-condition properties read through designConditions.cooling or
        /// designConditions.heating, so they need DesignConditions to be set.
        /// </summary>
        public float CoolingIndoorDryBulb
        {
            get { return LegacyModel.designConditions.cooling.indoorDryBulb; }
            set { LegacyModel.designConditions.cooling.indoorDryBulb = value; }
        }
        public float CoolingIndoorWetBulb
        {
            get { return LegacyModel.designConditions.cooling.indoorWetBulb; }
            set { LegacyModel.designConditions.cooling.indoorWetBulb = value; }
        }
        public float CoolingIndoorRh
        {
            get { return LegacyModel.designConditions.cooling.indoorRH; }
            set { LegacyModel.designConditions.cooling.indoorRH = value; }
        }
        public float CoolingOutdoorDryBulb
        {
            get { return LegacyModel.designConditions.cooling.outdoorDryBulb; }
            set { LegacyModel.designConditions.cooling.outdoorDryBulb = value; }
        }
        public float HeatingIndoorDryBulb
        {
            get { return LegacyModel.designConditions.heating.indoorDryBulb; }
            set { LegacyModel.designConditions.heating.indoorDryBulb = value; }
        }
        public float HeatingOutdoorDryBulb
        {
            get { return LegacyModel.designConditions.heating.outdoorDryBulb; }
            set { LegacyModel.designConditions.heating.outdoorDryBulb = value; }
        }
        public float HeatingOutdoorWetBulb
        {
            get { return LegacyModel.designConditions.heating.outdoorWetBulb; }
            set { LegacyModel.designConditions.heating.outdoorWetBulb = value; }
        }
        public float HeatingOutdoorRh
        {
            get { return LegacyModel.designConditions.heating.outdoorRH; }
            set { LegacyModel.designConditions.heating.outdoorRH = value; }
        }

        /// <summary>
        /// The ratio last stored on the legacy system; CalculateCapacityRatio asks the legacy model
        /// to compute a value.
        /// </summary>
        public float CapacityRatio
        {
            get { return LegacyModel.capacityRatio; }
        }
        public bool IsMiniOutdoorIs4Or5HPUnit()
        {
            return LegacyModel.IsMiniOutdoorIs4Or5HPUnit();
        }
        public bool HasExtension()
        {
            return LegacyModel.IsHasExtension();
        }
        /// <summary>
        /// The branch id depends on both the model string and the outdoor division branch type of
        /// this system, so the same branch model can give different ids in different systems.
        /// </summary>
        public int GetBranchIdFromModel(string model)
        {
            int outdoorDivisionBranchTypeId = GetOutdoorDivisionBranchTypeId();
            return TSApplication.Instance.TALVATOData.getBranchIDFromModel(outdoorDivisionBranchTypeId, model);
        }
        public int GetNextAvalibleIdUNumber()
        {
            return LegacyModel.GetNextAvalibleIDUNumber();
        }
        private int GetOutdoorDivisionBranchTypeId()
        {
            return TSApplication.Instance.TALVATOData.getOutdoorDivisionBranchTypeID(LegacyModel);
        }
        /// <summary>
        /// Maps a model to the legacy list that holds its legacy object. Indoors and solenoids
        /// share DrawingObjects, and all branch kinds share Branches. The first matching type test
        /// wins, and any other kind gives null. AddModel, RemoveModel, PopulateOldSystem and
        /// TryPopulateBallValve all depend on this mapping.
        /// </summary>
        private ArrayList GetModelsList(SystemElementModel vrfEntity)
        {
            if (vrfEntity is IndoorModel)
            {
                return LegacyModel.DrawingObjects;
            }
            else if (vrfEntity is OutdoorModel)
            {
                return LegacyModel.OutdoorUnits;
            }
            else if (vrfEntity is PipeModel)
            {
                return LegacyModel.Pipes;
            }
            else if (vrfEntity is PipeBranchModel)
            {
                return LegacyModel.Branches;
            }
            else if (vrfEntity is SolenoidModel)
            {
                return LegacyModel.DrawingObjects;
            }
            else if (vrfEntity is ExtensionBallValveModel)
            {
                return LegacyModel.ExtensionBallValves;
            }
            else if (vrfEntity is BallValveModel)
            {
                return LegacyModel.BallValves;
            }
            return null;
        }
        public bool IsPipe3Way(PipeModel model)
        {
            return LegacyModel.isPipe3Way(model.LegacyModel);
        }
        public bool IsPac()
        {
            return LegacyModel.isPAC();
        }
        public float? COPValue
        {
            get { return LegacyModel.COPValue; }
        }
        public float? EERValue
        {
            get { return LegacyModel.EERValue; }
        }
        public WeightingFactorProfiles<EuroventProfileNames> EuroventProfiles
        {
            get { return LegacyModel.EuroventProfiles; }
            set { LegacyModel.EuroventProfiles = value; }
        }
        public WeightingFactorProfiles<UKSCOPProfileNames> UKSCOPProfiles
        {
            get { return LegacyModel.UKSCOPProfiles; }
            set { LegacyModel.UKSCOPProfiles = value; }
        }
        public TSystem LegacyModel { get { return _legacyModel; } }
        public bool HasCentralController
        {
            get { return LegacyModel.HasCentralController; }
            set { LegacyModel.HasCentralController = value; }
        }
        /// <summary>
        /// The delegate is copied to a local first, so the null check and the call use the same
        /// delegate even if a handler is removed in between.
        /// </summary>
        private void OnModelAdded(SystemElementModel model)
        {
            EventHandler<ModelEventArgs> handler = _modelAdded;
            if (handler != null)
                handler(this, new ModelEventArgs(model));
        }
        private void OnModelRemoved(SystemElementModel model)
        {
            EventHandler<ModelEventArgs> handler = _modelRemoved;
            if (handler != null)
                handler(this, new ModelEventArgs(model));
        }
        public int countIDUinSystem()
        {
            return LegacyModel.countIDUinSystem();
        }
        public float CalculateCapacityRatio()
        {
            return LegacyModel.CalculateCapacityRatio();
        }
        /// <summary>
        /// The limits are read from ExtraData for this system. TryAddCapacityRatioWarning instead
        /// uses the legacy TSystem's own GetCapacityRatioLimits.
        /// </summary>
        public void GetCapacityRatioLimits(out float lowerLimit, out float upperLimit)
        {
            lowerLimit = ExtraData.GetParam<float>(this, SystemModelDataParams.CapacityRatioLowerLimit);
            upperLimit = ExtraData.GetParam<float>(this, SystemModelDataParams.CapacityRatioUpperLimit);
        }
        public event EventHandler<CalculationsPerformedEventArgs> CalculationsPerformed
        {
            add { m_CalculationsPerformed += value; }
            remove { m_CalculationsPerformed -= value; }
        }
        public event EventHandler<EventArgs> BeforeCalculations
        {
            add { m_BeforeCalculations += value; }
            remove { m_BeforeCalculations -= value; }
        }
        /// <summary>
        /// Break ids currently in use in this system; GetBreakId takes ids, ReleaseBreakId frees
        /// them and LockBreakId reserves known ones.
        /// </summary>
        private readonly HashSet<string> _breakIds = new HashSet<string>();
        /// <summary>
        /// The first free break id of this system (A to Z, then AA, AB, ...); it is taken at once.
        /// </summary>
        internal string GetBreakId()
        {
            // Tries candidate ids in order until HashSet.Add accepts one, so the first id not yet
            // taken is returned.
            for (var i = 0; ; i++)
            {
                // Indices below 26 give one letter; higher ones give two letters from i / 26 - 1
                // and i % 26. For example, 0 gives A, 25 gives Z, 26 gives AA (0 and 0), 27 gives
                // AB and 52 gives BA.
                var id = i < 26 ? ((char)('A' + i)).ToString() : string.Format("{0}{1}", (char)('A' + i / 26 - 1), (char)('A' + i % 26));
                // Add returns false for an id already taken or locked, so the loop moves on to the
                // next candidate.
                if (_breakIds.Add(id))
                    return id;
            }
        }
        /// <summary>
        /// Frees the id for reuse by GetBreakId; an id that is not held is ignored.
        /// </summary>
        internal void ReleaseBreakId(string id)
        {
            _breakIds.Remove(id);
        }
        /// <summary>
        /// Reserves an id that is already in use elsewhere, such as one restored with a model, so
        /// that GetBreakId skips it; locking it twice has no further effect.
        /// </summary>
        internal void LockBreakId(string id)
        {
            _breakIds.Add(id);
        }
        /// <summary>
        /// Any change to a connection triggers a full recalculation, whichever connection it was;
        /// while calculations are suspended, the call does nothing.
        /// </summary>
        internal void HandleConnection(IConnection<VrfCommunicationModel, VrfItemModel> connection)
        {
            PerformCalculations();
        }
        /// <summary>
        /// Calls nest; each one must be matched by a ResumeCalculations before calculations run
        /// again.
        /// </summary>
        public void SuspendCalculations()
        {
            _suspendCalculationsCount++;
        }
        /// <summary>
        /// Throws when called without a matching suspend. Only the call that brings the count back
        /// to zero recalculates. For example, after Suspend, Suspend, Resume, Resume, only the
        /// second Resume runs PerformCalculations.
        /// </summary>
        public void ResumeCalculations()
        {
            if (_suspendCalculationsCount <= 0)
            {
                throw new InvalidOperationException("Calculations is not suspended.");
            }
            _suspendCalculationsCount--;
            if (_suspendCalculationsCount == 0)
            {
                PerformCalculations();
            }
        }
        /// <summary>
        /// Rebuilds the legacy system from the model graph and refreshes all derived results and
        /// warnings. The order matters: legacy lists are emptied before they are refilled,
        /// directions are set before the main pipe is chosen, the pipe tree is walked before
        /// diameters are sized, and duties are refreshed before the validators read them.
        /// </summary>
        public void PerformCalculations()
        {
            // While suspended the whole calculation is skipped; ResumeCalculations runs it once
            // the count returns to zero.
            if (_suspendCalculationsCount != 0)
            {
                return;
            }
            // Empties the legacy lists and warnings and re-adds only the outdoors, indoors and
            // interface adaptors. Pipes, branches and valves come back only through
            // PopulateOldSystem, so they stay empty when the piping does not validate.
            ClearOldSystem();
            // Automatic extension flags are removed from every element and set again by
            // PopulateExtensionFlags only when the piping validates, so stale flags do not survive
            // a broken layout.
            ClearAutomaticExtensionFlags();
            // BeforeCalculations handlers run after the legacy system has been cleared but before
            // any validation or walk.
            OnBeforeCalculations();
            PipeModel mainPipe;
            // ValidatePipes resets pipe directions and picks the main pipe. success is false when
            // there are no pipes, no main pipe or any critical piping problem, and then the legacy
            // pipe tree is not rebuilt.
            bool success = ValidatePipes(out mainPipe);
            OutdoorModel rootOutdoor = null;
            TPipe mainOldPipe = null;
            if (success)
            {
                // The candidate outdoor on the main pipe's outdoor side with the shortest pipe run
                // to the main pipe.
                rootOutdoor = GetRootOutdoor(mainPipe);
                TOutdoor oldOutdoor = rootOutdoor.LegacyModel;
                int rootOutdoorIndex = LegacyModel.OutdoorUnits.IndexOf(oldOutdoor);
                // Moves the root outdoor to the front of the legacy OutdoorUnits. For example,
                // [O2, O1] with O1 as root becomes [O1, O2]; GetCurrentOutdoorCombination reads
                // the first entry.
                if (rootOutdoorIndex > 0)
                {
                    LegacyModel.OutdoorUnits.RemoveAt(rootOutdoorIndex);
                    LegacyModel.OutdoorUnits.Insert(0, oldOutdoor);
                }
                // The walk starts from the pipe attached to the root outdoor, which need not be
                // the same pipe as mainPipe.
                IDirectedConnection<PipeModel, VrfItemModel> mainConnection = rootOutdoor.GetPipeConnection();
                PipeModel mainPipeModel = mainConnection.Communication;
                mainOldPipe = mainPipeModel.LegacyModel;
                // During the walk the root outdoor's legacy pipe points to the outdoor; the
                // reverse link, outdoor to pipe, is set only after the calculations near the end
                // of this method.
                mainPipeModel.LegacyModel.parentObject = oldOutdoor;
                // Cleared before each walk, because PopulateOldSystem adds a new cloned pipe for
                // every chain through connectors or ball valves.
                _pipes.Clear();
                // ClearOldSystem set IsMainPipe to false on every pipe, so only the chosen main
                // pipe is flagged; PopulateConnectorPipes can later overwrite the flag from the
                // merged legacy pipes.
                mainPipe.IsMainPipe = true;
                // Needs the pipe directions set by ValidatePipes, because the walk follows only
                // pipes with a valid direction.
                PopulateExtensionFlags();
                // Starts the depth-first walk from the root outdoor's pipe toward the indoor side,
                // filling the legacy pipes, branches and valves.
                PopulateOldSystem(mainPipeModel, mainConnection.OppositeConnection);
            }
            // The lengths are computed even when the piping failed validation; each is null when
            // there is nothing of that kind to measure.
            LegacyModel.OilPipeLength = GetOilPipeLength(false);
            LegacyModel.ControlWiresLength = GetControlWiresLength();
            LegacyModel.GroupWiresLength = GetGroupWiresLength();
            // Wire validation does not depend on the piping result and also rechecks groups and
            // remote controllers.
            ValidateWires();
            // Counts the indoors without a main controller. A group counts in full only when none
            // of its members has one, and ungrouped indoors count one by one. For example, a group
            // of 3 with no controller, a group of 2 with one controller, and two ungrouped indoors
            // of which one has a controller give 3 + 0 + 1 = 4.
            UncontrolledIndoorCount = WireGroups.Where(wireGroup => wireGroup.Items.All(indoorModel => indoorModel.MainController == TControllerTypes.none)).Sum(wireGroup => wireGroup.Count) + Indoors.Count(indoor => !indoor.HasGroup && indoor.MainController == TControllerTypes.none);
            // Runs the AHU calculations, the AHU kit internal branches and the WHE nominal values
            // for all indoors before RAP valves are chosen and before duties are refreshed.
            PerformAhuWheCalculations();
            if (success)
            {
                // RAP valves need the root outdoor, so they are added only after a successful pipe
                // walk.
                AddRapValves(rootOutdoor);
            }
            // Sizes the pipes in the rebuilt legacy system, including the merged clones that
            // PopulateConnectorPipes later copies back to their pipe models.
            _sysUtils.RecalculatePipeDiameters(false);
            CheckInvalidHeaderUsage();
            // Full duty refresh, including limit density, additional charge and the COP and SCOP
            // calculations that the validators read next.
            RefreshDuties();
            // Runs the validator chain after the duties, so its limit, charge and capacity checks
            // see fresh values.
            PerformWarningsValidation();
            // Handlers receive the piping success flag; OnCalculationsPerformed also refreshes the
            // indoor flags and the branch types after the handlers return.
            OnCalculationsPerformed(new CalculationsPerformedEventArgs(success));
            // Adds per-branch header warnings for headers on the indoor side of the main pipe,
            // after the CalculationsPerformed handlers have run.
            ValidateHeaderUsage();
            if (!ReferenceEquals(rootOutdoor, null) && !ReferenceEquals(mainOldPipe, null))
            {
                // Points the root outdoor's legacy object back at the main pipe's own legacy pipe,
                // not at a merged clone.
                rootOutdoor.LegacyModel.parentObject = mainOldPipe;
            }
            // Copies the size and main-pipe results from each merged legacy pipe to the pipe
            // models it covers; this needs the diameters calculated above.
            PopulateConnectorPipes(success);
        }
        /// <summary>
        /// Calculates the legacy system and, when it has an extension, the before-extension copy as
        /// well. The oil pipe lengths are split so that the copy gets only the non-extension part
        /// and ExtensionOilPipeLength gets only the extension part. Both systems then call
        /// refreshDuties again. Passing false skips the limit density, additional charge, COP and
        /// SCOP steps.
        /// </summary>
        public void RefreshDuties(bool performFullCalculations = true)
        {
            CalculateDuties(LegacyModel, performFullCalculations);
            if (LegacyModel.IsHasExtension())
            {
                // ClearOldSystem sets SystemBeforeExtension to null, so within PerformCalculations
                // the copy is always prepared again here; a direct call reuses an existing copy.
                if (LegacyModel.SystemBeforeExtension == null)
                {
                    LegacyModel.PrepareBeforeExtensionSystem(TSApplication.Instance);
                }
                LegacyModel.SystemBeforeExtension.OilPipeLength = GetOilPipeLength(true);
                LegacyModel.ExtensionOilPipeLength = GetExtensionOilPipeLength();
                CalculateDuties(LegacyModel.SystemBeforeExtension, performFullCalculations);
            }
            LegacyModel.refreshDuties(TSApplication.Instance);
            if (LegacyModel.IsHasExtension())
            {
                LegacyModel.SystemBeforeExtension.refreshDuties(TSApplication.Instance);
            }
        }
        /// <summary>
        /// Gives null both when there is no Main pipe and when several Main pipes do not form one
        /// chain; ValidatePipes tells these cases apart.
        /// </summary>
        public PipeModel GetMainPipe()
        {
            PipeModel mp;
            return FindMainCommunication(Pipes, out mp) ? mp : null;
        }
        public ControlWireModel GetMainWire()
        {
            ControlWireModel mw;
            return FindMainCommunication(ControlWires, out mw) ? mw : null;
        }
        /// <summary>
        /// Removes only the AutomaticExtension flag, keeping any other flags on the element. The
        /// flag set is rebuilt with Remove and assigned back. Wires and wire branches are not
        /// included.
        /// </summary>
        private void ClearAutomaticExtensionFlags()
        {
            List<SystemElementModel> systemElements = Indoors.Cast<SystemElementModel>().Concat(Outdoors.Cast<SystemElementModel>()).Concat(PipeBranches.Cast<SystemElementModel>()).Concat(Solenoids.Cast<SystemElementModel>()).Concat(Pipes.Cast<SystemElementModel>()).Concat(ExtensionBallValves.Cast<SystemElementModel>()).Concat(BallValves.Cast<SystemElementModel>()).Concat(CommunicationConnectors.Cast<SystemElementModel>()).ToList();
            foreach (SystemElementModel systemElement in systemElements.Where(se => se.ExtensionFlags.Contains(ExtensionFlags.AutomaticExtension)))
            {
                systemElement.ExtensionFlags = systemElement.ExtensionFlags.Remove(ExtensionFlags.AutomaticExtension);
            }
        }
        /// <summary>
        /// For each extension ball valve whose outgoing pipe has a valid direction, marks
        /// everything reached from the valve's other pipe connection as an automatic extension.
        /// </summary>
        private void PopulateExtensionFlags()
        {
            ExtensionBallValveModel extensionBallValveModel;
            foreach (ExtensionBallValveModel ebvModel in _extensionBallValveModels)
            {
                extensionBallValveModel = ebvModel;
                PipeModel outgoingPipe = extensionBallValveModel.GetOutgoingPipe();
                if (outgoingPipe != null && outgoingPipe.HasValidDirection)
                {
                    // Single requires exactly one pipe connection other than the outgoing pipe; a
                    // valve with none, or with more than one, throws InvalidOperationException.
                    IConnection<PipeModel, VrfItemModel> startConnection = ebvModel.GetConnections<PipeModel>().Single(c => !ReferenceEquals(c.Communication, outgoingPipe));
                    PopulateExtensionFlagsFromConnection(startConnection);
                }
            }
        }
        /// <summary>
        /// Iterative depth-first walk with an explicit stack. Every pipe popped is flagged. Its far
        /// item is flagged and expanded only when the pipe has a valid direction, and the walk
        /// stops at another extension ball valve, which is flagged but not expanded. The pipe the
        /// walk arrived by is excluded from the next connections, which keeps it from stepping
        /// straight back.
        /// </summary>
        private void PopulateExtensionFlagsFromConnection(IConnection<PipeModel, VrfItemModel> startConnection)
        {
            Stack<IConnection<PipeModel, VrfItemModel>> stack = new Stack<IConnection<PipeModel, VrfItemModel>>();
            stack.Push(startConnection);
            while (stack.Count > 0)
            {
                IConnection<PipeModel, VrfItemModel> currentConnection = stack.Pop();
                currentConnection.Communication.ExtensionFlags = currentConnection.Communication.ExtensionFlags.Add(ExtensionFlags.AutomaticExtension);
                if (currentConnection.Communication.HasValidDirection)
                {
                    VrfItemModel connectedItem = currentConnection.OppositeConnection.Item;
                    connectedItem.ExtensionFlags = connectedItem.ExtensionFlags.Add(ExtensionFlags.AutomaticExtension);
                    ExtensionBallValveModel ebvModel = connectedItem as ExtensionBallValveModel;
                    if (ebvModel == null)
                    {
                        IEnumerable<IConnection<PipeModel, VrfItemModel>> childConnections = connectedItem.GetConnections<PipeModel>().Where(childConnection => !ReferenceEquals(childConnection.Communication, currentConnection.Communication));
                        PushConnectionsToStack(stack, childConnections);
                    }
                }
            }
        }
        private void PushConnectionsToStack(Stack<IConnection<PipeModel, VrfItemModel>> stack, IEnumerable<IConnection<PipeModel, VrfItemModel>> connections)
        {
            foreach (IConnection<PipeModel, VrfItemModel> child in connections)
            {
                stack.Push(child);
            }
        }
        /// <summary>
        /// Always refreshes duties; the limit density, additional charge, COP and SCOP calculations
        /// run only on a full calculation.
        /// </summary>
        private void CalculateDuties(TSystem system, bool performFullCalculations)
        {
            system.refreshDuties(TSApplication.Instance);
            if (performFullCalculations)
            {
                TSystem.PerformLimitDensityAndAdditionalChargeCalculation(system);
                LanriDor.Classes.COPCalculations.Calculate(system);
                Legacy.SCOPCalculations.Calculate(system);
            }
        }
        /// <summary>
        /// Resets the legacy system to its unconnected state before each calculation. Lists,
        /// lengths, warnings and the before-extension copy are cleared. Units are re-added with no
        /// parent and zero pipe length, pipe sizing and upsizing are reset, and per-item warnings
        /// are cleared. The pipe walk then sets parents and lengths afresh.
        /// </summary>
        private void ClearOldSystem()
        {
            LegacyModel.OutdoorUnits.Clear();
            LegacyModel.DrawingObjects.Clear();
            LegacyModel.Branches.Clear();
            LegacyModel.Pipes.Clear();
            LegacyModel.ControlWires.Clear();
            LegacyModel.ClearWarnings();
            LegacyModel.RAPValves.Clear();
            LegacyModel.BallValves.Clear();
            LegacyModel.ExtensionBallValves.Clear();
            LegacyModel.OilPipeLength = null;
            LegacyModel.ControlWiresLength = null;
            LegacyModel.GroupWiresLength = null;
            LegacyModel.SystemBeforeExtension = null;
            LegacyModel.longestOUPiping = 0;
            
            // Removes this system's interface adaptor controllers, matched by reference to this
            // legacy system, from the project's controller list. The loop runs backwards so
            // RemoveAt does not skip the entry after each removal. The adaptors are re-added
            // further down.
            if (LegacyModel.project != null)
            {
                ArrayList projectControllersArray = LegacyModel.project.projectControllers;
                for (int i = projectControllersArray.Count - 1; i >= 0; i--)
                {
                    if ((projectControllersArray[i] is TSystemController) && (((TSystemController)projectControllersArray[i]).SCtype == eSCType.INTERFACE_ADAPTOR) && ReferenceEquals(((TSystemController)projectControllersArray[i]).systemRef, this.LegacyModel))
                    {
                        projectControllersArray.RemoveAt(i);
                    }
                }
            }

            // Outdoors are re-added in model order; PerformCalculations later moves the root
            // outdoor to the front.
            foreach (OutdoorModel outdoorModel in Outdoors)
            {
                TOutdoor oldOutdoor = outdoorModel.LegacyModel;
                VrfWarnings.ClearWarnings(outdoorModel);
                oldOutdoor.parentObject = null;
                oldOutdoor.PipeLength = 0;
                LegacyModel.OutdoorUnits.Add(oldOutdoor);
            }
            foreach (IndoorModel indoorModel in Indoors)
            {
                TIndoor oldIndoor = indoorModel.LegacyModel;
                VrfWarnings.ClearWarnings(indoorModel);
                oldIndoor.parentObject = null;
                oldIndoor.PipeLength = 0;
                // RAP valves are cleared here and set again only by AddRapValves on a successful
                // calculation.
                indoorModel.HasRapValve = false;
                LegacyModel.DrawingObjects.Add(oldIndoor);
            }
            foreach (InterfaceAdaptorModel interfaceAdaptorModel in InterfaceAdaptors)
            {
                if (LegacyModel.project != null)
                {
                    LegacyModel.project.projectControllers.Add(interfaceAdaptorModel.LegacyModel);
                }
            }
            foreach (PipeModel pipeModel in Pipes)
            {
                pipeModel.IsMainPipe = false;
                pipeModel.IsMainRiser = false;
                TPipe oldPipe = pipeModel.LegacyModel;
                oldPipe.PipeSegments.Clear();
                // Sizing is cleared, with -1 for the size id and null for the size, until
                // RecalculatePipeDiameters assigns new values.
                oldPipe.pipeSizeID = -1;
                oldPipe.PipeSize = null;
                pipeModel.LiquidUpsized = false;
                pipeModel.SuctionDischargeUpsized = false;
            }
            foreach (VrfItemModel vrfItemModel in SystemModelExtensions.GetPipeItems(this))
            {
                VrfWarnings.ClearWarnings(vrfItemModel);
                // Branch locations keep their pipe length in the lowercase pipeLength field, while
                // other image objects use PipeLength, so both cases are reset separately.
                TBranchImageLocation branchImageLocation = ((ILegacyModel<TImageObject>)vrfItemModel).LegacyModel as TBranchImageLocation;
                if (branchImageLocation != null)
                {
                    branchImageLocation.parentObject = null;
                    branchImageLocation.pipeLength = 0;
                }
                else
                {
                    ((ILegacyModel<TImageObject>)vrfItemModel).LegacyModel.parentObject = null;
                    ((ILegacyModel<TImageObject>)vrfItemModel).LegacyModel.PipeLength = 0;
                }
            }
            foreach (VrfItemModel vrfItemModel in SystemModelExtensions.GetWireItems(this))
            {
                VrfWarnings.ClearWarnings(vrfItemModel);
            }
            foreach (SolenoidModel solenoidModel in Solenoids)
            {
                // Solenoid SVK data is reset to -1 and single for each calculation.
                solenoidModel.SvkModelId = -1;
                solenoidModel.DoubleSvk = false;
            }
            foreach (ExtensionBallValveModel extensionBallValveModel in ExtensionBallValves)
            {
                VrfWarnings.ClearWarnings(extensionBallValveModel);
            }
        }
        /// <summary>
        /// Extension part of the oil pipe length, over outdoor-side pipes only. A pipe without
        /// legacy segments counts as one segment of its own length and flags; a pipe with segments
        /// contributes each segment. Extension segments are summed and the elevation of pipe
        /// connectors that are extensions and lie wholly on the outdoor side is added. For example,
        /// extension pipe 5, plain pipe 3 and an extension connector at elevation -2 give 5 + 2 =
        /// 7. The result is null when there are no outdoor-side pipes or no extension segment.
        /// </summary>
        private double? GetExtensionOilPipeLength()
        {
            if (Pipes.Any(pipe => pipe.State == DirectionState.OutdoorSide))
            {
                // A connector counts only when all of its pipes are on the outdoor side; the
                // absolute value is used, so a negative elevation adds length too.
                double oilExtensionLength = CommunicationConnectors.Where(connector => connector.GetConnections<PipeModel>().All(connection => connection.Communication.State == DirectionState.OutdoorSide) && connector.ConnectorType == ConnectorType.Pipe && connector.IsExtension()).Sum(connector => Math.Abs(connector.Elevation));
                List<PipeModel> pipeModels = Pipes.Where(pipe => pipe.State == DirectionState.OutdoorSide).ToList();
                List<TPipeSegment> pipeSegments = pipeModels.Where(p => !p.LegacyModel.PipeSegments.Any()).Select(p => new TPipeSegment { ExtensionFlags = p.ExtensionFlags, SegmentLength = Convert.ToSingle(p.Length) }).ToList();
                pipeSegments.AddRange(pipeModels.Where(p => p.LegacyModel.PipeSegments.Any()).SelectMany(p => p.LegacyModel.PipeSegments).Select(p => new TPipeSegment {ExtensionFlags = p.ExtensionFlags, SegmentLength = p.SegmentLength}));
                List<TPipeSegment> list = pipeSegments.Where(ps => ps.IsExtension()).ToList();
                if (list.Count > 0)
                {
                    return list.Sum(ps => ps.SegmentLength) + oilExtensionLength;
                }
                return null;
            }
            return null;
        }
        /// <summary>
        /// Oil pipe length over outdoor-side pipes. With true it is the non-extension part, built
        /// from segments as in GetExtensionOilPipeLength, and can be 0 but not null while
        /// outdoor-side pipes exist. With false it is all outdoor-side pipe lengths plus all
        /// outdoor-side pipe connector elevations; for example, pipes 4 and 6 with a connector at
        /// elevation -1.5 give 11.5. Both modes return null when no pipe is on the outdoor side.
        /// </summary>
        private double? GetOilPipeLength(bool calculateBeforeExtensionLength)
        {
            if (calculateBeforeExtensionLength)
            {
                if (Pipes.Any(pipe => pipe.State == DirectionState.OutdoorSide))
                {
                    double oilExtensionLength = CommunicationConnectors.Where(connector => connector.GetConnections<PipeModel>().All(connection => connection.Communication.State == DirectionState.OutdoorSide) && connector.ConnectorType == ConnectorType.Pipe && !connector.IsExtension()).Sum(connector => Math.Abs(connector.Elevation));
                    List<PipeModel> pipeModels = Pipes.Where(pipe => pipe.State == DirectionState.OutdoorSide).ToList();
                    List<TPipeSegment> pipeSegments = pipeModels.Where(p => !p.LegacyModel.PipeSegments.Any()).Select(p => new TPipeSegment { ExtensionFlags = p.ExtensionFlags, SegmentLength = Convert.ToSingle(p.Length) }).ToList();
                    pipeSegments.AddRange(pipeModels.Where(p => p.LegacyModel.PipeSegments.Any()).SelectMany(p => p.LegacyModel.PipeSegments).Select(p => new TPipeSegment {ExtensionFlags = p.ExtensionFlags, SegmentLength = p.SegmentLength}));
                    return pipeSegments.Where(ps => !ps.IsExtension()).Sum(ps => ps.SegmentLength) + oilExtensionLength;
                }
            }
            else if (Pipes.Any(pipe => pipe.State == DirectionState.OutdoorSide))
            {
                double elevation = CommunicationConnectors.Where(connector => connector.GetConnections<PipeModel>().All(connection => connection.Communication.State == DirectionState.OutdoorSide) && connector.ConnectorType == ConnectorType.Pipe).Sum(connector => Math.Abs(connector.Elevation));
                return Pipes.Where(pipe => pipe.State == DirectionState.OutdoorSide).Sum(pipe => pipe.Length) + elevation;
            }
            return null;
        }
        /// <summary>
        /// Total control wire length plus the absolute elevation of every control-wire connector,
        /// so wire runs across floors are counted. For example, wires 10 and 5 with a connector at
        /// elevation 3 give 18. The result is null when there are no control wires.
        /// </summary>
        private double? GetControlWiresLength()
        {
            if (ControlWires.Any())
            {
                double sum = ControlWires.Sum(wire => wire.Length);
                sum += CommunicationConnectors.Where(connector => connector.ConnectorType == ConnectorType.ControlWire).Sum(connector => Math.Abs(connector.Elevation));
                return sum;
            }
            return null;
        }
        /// <summary>
        /// Same sum for group wires and group-wire connectors, or null when there are no group
        /// wires.
        /// </summary>
        private double? GetGroupWiresLength()
        {
            if (GroupWires.Any())
            {
                double sum = GroupWires.Sum(wire => wire.Length);
                sum += CommunicationConnectors.Where(connector => connector.ConnectorType == ConnectorType.GroupWire).Sum(connector => Math.Abs(connector.Elevation));
                return sum;
            }
            return null;
        }
        /// <summary>
        /// Recursive depth-first step from a pipe to the item at its child end. When that item is a
        /// connector or ball valve, the pipe is cloned and extended through the whole chain, and
        /// the ref arguments move on to the last pipe and the item after it. The step then adds the
        /// legacy pipe, registers the child's legacy object, sets parent and length links, and
        /// recurses into the child's other pipes that have a valid direction.
        /// </summary>
        private void PopulateOldSystem(PipeModel pipeModel, IDirectedConnection<PipeModel, VrfItemModel> childConnection)
        {
            TPipe oldPipe = pipeModel.LegacyModel;
            VrfItemModel childItem = childConnection.Item;
            if (childItem is CommunicationConnector || childItem is BallValveModel)
            {
                // The clone takes the merged length and segments, so the model's own legacy pipe
                // keeps just its own length.
                TPipe cloned = (TPipe)oldPipe.Clone();
                List<PipeModel> pipeModels = new List<PipeModel> { pipeModel };
                // The first segment is the starting pipe's length with that pipe's extension
                // flags; BuildOldPipe appends one segment per further pipe.
                cloned.PipeSegments.Add(new TPipeSegment { SegmentLength = cloned.pipeLength, ExtensionFlags = childConnection.Communication.ExtensionFlags });
                BuildOldPipe(childItem, cloned, pipeModels, ref pipeModel, ref childConnection);
                // After BuildOldPipe the child is the first item past the chain, and pipeModel is
                // the chain's last pipe.
                childItem = childConnection.Item;
                oldPipe = cloned;
                _pipes.Add(cloned, pipeModels);
            }
            ILegacyModel<TImageObject> child = (ILegacyModel<TImageObject>)childItem;
            // Marks pipes that end directly at an indoor unit.
            oldPipe.indoorPipe = childItem is IndoorModel;
            LegacyModel.Pipes.Add(oldPipe);
            // Units are already in the legacy lists from ClearOldSystem. Every other item reached
            // here must be a kind GetModelsList maps: a branch, solenoid or extension ball valve.
            if (!(childItem is VrfUnitModel))
            {
                ArrayList oldModelsList = GetModelsList(childItem);
                oldModelsList.Add(child.LegacyModel);
            }
            // Branch locations keep their parent and pipe length in their own fields, so branches
            // are handled apart from other image objects.
            PipeBranchModel pipeBranch = childItem as PipeBranchModel;
            if (pipeBranch != null)
            {
                pipeBranch.LegacyModel.parentObject = oldPipe;
                pipeBranch.LegacyModel.pipeLength = oldPipe.pipeLength;
            }
            else
            {
                child.LegacyModel.parentObject = oldPipe;
                child.LegacyModel.PipeLength = oldPipe.pipeLength;
            }
            // Excludes the pipe the walk arrived by; after a merge that is the last pipe of the
            // chain, so the walk does not go back into it.
            IEnumerable<IConnection<PipeModel, VrfItemModel>> connections = childItem.GetConnections<PipeModel>().Where(connection => !ReferenceEquals(connection.Communication, pipeModel));
            foreach (IDirectedConnection<PipeModel, VrfItemModel> connection in connections)
            {
                PipeModel communication = connection.Communication;
                // Pipes without a valid direction, and everything behind them, are left out of the
                // legacy system.
                if (communication.HasValidDirection)
                {
                    communication.LegacyModel.parentObject = child.LegacyModel;
                    PopulateOldSystem(communication, connection.OppositeConnection);
                }
            }
        }
        /// <summary>
        /// Extends a merged legacy pipe through one connector or ball valve. The item must have
        /// exactly one pipe connection besides the incoming one, or Single throws. The next pipe's
        /// length, plus the connector's absolute elevation, is added as a new segment with that
        /// pipe's flags. For example, pipe 3 to connector at elevation -2 to pipe 4 gives length 9
        /// and segments 3 and 6. The step repeats while the next item is again a connector or
        /// valve.
        /// </summary>
        private void BuildOldPipe<T>(T vrfItemModel, TPipe oldPipe, IList<PipeModel> pipeModels, ref PipeModel pipe, ref IDirectedConnection<PipeModel, VrfItemModel> connection) where T : VrfItemModel
        {
            IDirectedConnection<PipeModel, VrfItemModel> pipeConnection = connection;
            // Moves connection to the far end of the next pipe; the incoming connection is told
            // apart by reference.
            connection = vrfItemModel.GetConnections<PipeModel>().Cast<IDirectedConnection<PipeModel, VrfItemModel>>().Where(c => !ReferenceEquals(c, pipeConnection)).Single().OppositeConnection;
            float length = connection.Communication.LegacyModel.pipeLength;
            CommunicationConnector communicationConnector = vrfItemModel as CommunicationConnector;
            if (communicationConnector != null)
            {
                length += (float)Math.Abs(communicationConnector.Elevation);
            }
            oldPipe.pipeLength += length;
            oldPipe.PipeSegments.Add(new TPipeSegment { SegmentLength = length, ExtensionFlags = connection.Communication.ExtensionFlags });
            // Ball valves along the chain are attached to the merged legacy pipe; connectors are
            // passed over.
            TryPopulateBallValve(vrfItemModel, oldPipe);
            pipeModels.Add(connection.Communication);
            if (connection.Item is CommunicationConnector || connection.Item is BallValveModel)
            {
                BuildOldPipe(connection.Item, oldPipe, pipeModels, ref pipe, ref connection);
            }
            // Runs after any deeper call has updated connection, so the caller's pipe always ends
            // up as the last pipe of the chain.
            pipe = connection.Communication;
        }
        /// <summary>
        /// Points a ball valve at the merged legacy pipe it lies on and adds it to the legacy
        /// BallValves list, which ClearOldSystem emptied.
        /// </summary>
        private void TryPopulateBallValve(VrfItemModel vrfItemModel, TPipe pipe)
        {
            BallValveModel ballValveModel = vrfItemModel as BallValveModel;
            if (ballValveModel != null)
            {
                ballValveModel.LegacyModel.Pipe = pipe;
                ArrayList modelsList = GetModelsList(vrfItemModel);
                modelsList.Add(ballValveModel.LegacyModel);
            }
        }
        /// <summary>
        /// The merged clones are the pipes in the legacy list, not the models' own legacy pipes, so
        /// their sizing, 3-way, main-pipe, main-riser and upsizing results are copied to every pipe
        /// model in the chain. Nothing is copied when the walk did not run.
        /// </summary>
        private void PopulateConnectorPipes(bool success)
        {
            if (success)
            {
                foreach (KeyValuePair<TPipe, IList<PipeModel>> keyValuePair in _pipes)
                {
                    TPipe pipe = keyValuePair.Key;

                    foreach (PipeModel pipeModel in keyValuePair.Value)
                    {
                        pipeModel.Is3Way = pipe.Is3Way;
                        pipeModel.PipeSizeId = pipe.pipeSizeID;
                        pipeModel.IsMainPipe = pipe.mainPipe;
                        pipeModel.IsMainRiser = pipe.mainRiser;
                        pipeModel.LiquidUpsized = pipe.liquidUpsized;
                        pipeModel.SuctionDischargeUpsized = pipe.suctionDischargeUpsized;
                    }
                }
            }
        }
        /// <summary>
        /// Clears every pipe's direction and then pushes new directions out from the units.
        /// </summary>
        private void ResetPipeDirections()
        {
            foreach (PipeModel pipeModel in Pipes)
            {
                pipeModel.ClearCommunicationDirections();
            }
            ResetCommunicationDirections<PipeModel>();
        }
        private void ResetWireDirections()
        {
            foreach (ControlWireModel wire in ControlWires)
            {
                wire.ClearCommunicationDirections();
            }
            ResetCommunicationDirections<ControlWireModel>();
        }
        /// <summary>
        /// Chooses, among the outdoors on the main pipe's outdoor side, the one whose run to the
        /// main pipe is shortest. For each candidate it sums its indoor-side pipe lengths in
        /// enumeration order up to and including mainPipe. For example, A with 2 + 5 = 7 beats B
        /// with 3 + 1 + 5 = 9. On a tie the earlier candidate stays, because the comparison is
        /// strict. First() throws when no outdoor lies on the outdoor side.
        /// </summary>
        public OutdoorModel GetRootOutdoor(PipeModel mainPipe)
        {
            OutdoorModel rootOutdoor = mainPipe.EnumerateOutdoorSideItems<PipeModel, OutdoorModel>().First();
            double distance = double.MaxValue;
            foreach (OutdoorModel candidateRootOutdoor in mainPipe.EnumerateOutdoorSideItems<PipeModel, OutdoorModel>())
            {
                double total = 0;
                foreach (PipeModel pipe in candidateRootOutdoor.GetIndoorSidePipes())
                {
                    total += pipe.Length;
                    if (ReferenceEquals(pipe, mainPipe))
                    {
                        break;
                    }
                }
                if (total < distance)
                {
                    rootOutdoor = candidateRootOutdoor;
                    distance = total;
                }
            }
            return rootOutdoor;
        }
        /// <summary>
        /// Handlers run first, so they see the indoor cooling-only and AHU-group flags and the
        /// branch types from before this calculation; those are refreshed right after.
        /// </summary>
        private void OnCalculationsPerformed(CalculationsPerformedEventArgs e)
        {
            var handler = m_CalculationsPerformed;
            if (handler != null)
                handler(this, e);
            UpdateIndoors();
            UpdatePipeBranches();
            UpdateWireBranches();
        }
        /// <summary>
        /// Public so that the event can be raised outside PerformCalculations as well.
        /// </summary>
        public void OnBeforeCalculations()
        {
            var handler = m_BeforeCalculations;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
        private void UpdateIndoors()
        {
            foreach (IndoorModel indoorModel in Indoors)
            {
                TIndoor oldIndoor = indoorModel.LegacyModel;
                // True only in three-pipe systems, for indoors whose legacy parent is not
                // downstream of an SVK. Indoors the pipe walk did not reach have no parent and get
                // false.
                indoorModel.IsCoolingOnly = ThreePipe && oldIndoor.parentObject != null && !oldIndoor.parentObject.downStreamOfSVK;
                indoorModel.HasAhuGroup = indoorModel.IsAhuUnit && SystemModelExtensions.IsEcoi6N(this) && indoorModel.HasMultipleAhuKits;
            }
        }
        private void UpdatePipeBranches()
        {
            foreach (PipeBranchModel pipeBranch in PipeBranches)
            {
                pipeBranch.UpdateType();
            }
        }
        private void UpdateWireBranches()
        {
            foreach (WireBranchModel wireBranch in WireBranchs)
            {
                wireBranch.UpdateType();
            }
        }
        /// <summary>
        /// Sets directions outward from every unit: connections of outdoor units are pushed with
        /// PushOutdoor, and indoor units and interface adaptors with PushIndoor.
        /// </summary>
        private void ResetCommunicationDirections<TCommunication>() where TCommunication : VrfDirectedCommunication
        {
            foreach (VrfUnitModel vrfUnitModel in SystemModelExtensions.GetUnits(this))
            {
                foreach (IDirectedConnection<TCommunication, VrfItemModel> directedConnection in vrfUnitModel.GetConnections<TCommunication>())
                {
                    CommunicationDirectionSetter<TCommunication> directionSetter = vrfUnitModel is OutdoorModel ? new CommunicationDirectionSetter<TCommunication>(PushOutdoor) : new CommunicationDirectionSetter<TCommunication>(PushIndoor);
                    PropagateCommunicationDirections(directedConnection, directionSetter);
                }
            }
            foreach (InterfaceAdaptorModel interfaceAdaptorModel in InterfaceAdaptors)
            {
                foreach (IDirectedConnection<TCommunication, VrfItemModel> directedConnection in interfaceAdaptorModel.GetConnections<TCommunication>())
                {
                    PropagateCommunicationDirections(directedConnection, new CommunicationDirectionSetter<TCommunication>(PushIndoor));
                }
            }
        }
        /// <summary>
        /// Applies a direction to one connection and returns whether propagation should continue
        /// past it.
        /// </summary>
        private delegate bool CommunicationDirectionSetter<in TCommunication>(IDirectedConnection<TCommunication, VrfItemModel> directedConnection) where TCommunication : VrfDirectedCommunication;
        /// <summary>
        /// Recursive flood: the setter is applied, and when it returns true the step moves to the
        /// item at the other end and repeats for each of that item's other connections. It stops
        /// where the setter returns false or the far end has no item.
        /// </summary>
        private static void PropagateCommunicationDirections<TCommunication>(IDirectedConnection<TCommunication, VrfItemModel> directedConnection, CommunicationDirectionSetter<TCommunication> directionSetter) where TCommunication : VrfDirectedCommunication
        {
            if (directionSetter(directedConnection))
            {
                IDirectedConnection<TCommunication, VrfItemModel> oppositeConnection = directedConnection.OppositeConnection;
                VrfItemModel connectedItem = oppositeConnection.Item;
                if (connectedItem != null)
                {
                    foreach (IDirectedConnection<TCommunication, VrfItemModel> connectedItemConnection in connectedItem.GetConnections<TCommunication>())
                    {
                        if (!ReferenceEquals(oppositeConnection, connectedItemConnection))
                        {
                            PropagateCommunicationDirections(connectedItemConnection, directionSetter);
                        }
                    }
                }
            }
        }
        private static bool PushOutdoor<TCommunication>(IDirectedConnection<TCommunication, VrfItemModel> connection) where TCommunication : VrfDirectedCommunication
        {
            return connection.PushOutdoor();
        }
        private static bool PushIndoor<TCommunication>(IDirectedConnection<TCommunication, VrfItemModel> connection) where TCommunication : VrfDirectedCommunication
        {
            return connection.PushIndoor();
        }
        /// <summary>
        /// Zero Main candidates gives true with a null result, which callers treat as "no main".
        /// One candidate is returned directly. Several go to ValidateMainCommunication, which
        /// returns false unless they form a single chain.
        /// </summary>
        private bool FindMainCommunication<TCommunication>(IEnumerable<TCommunication> communications, out TCommunication mainCommunication) where TCommunication : VrfDirectedCommunication
        {
            List<TCommunication> mainCommunicationCandidates = communications.Where(communication => communication.State == DirectionState.Main).ToList();
            if (mainCommunicationCandidates.Count == 0)
            {
                mainCommunication = null;
                return true;
            }
            if (mainCommunicationCandidates.Count == 1)
            {
                mainCommunication = mainCommunicationCandidates[0];
                return true;
            }
            return ValidateMainCommunication(mainCommunicationCandidates, out mainCommunication);
        }
        /// <summary>
        /// Adds RAP valves to indoors of two-pipe systems with more than one indoor, unless the
        /// outdoor is cooling only. No valve is added when every indoor has a BigDR and all of them
        /// share the group of the first grouped one. For example, three indoors that all have a
        /// BigDR and all sit in group 5 get none; if one sits in group 6, each qualifying indoor
        /// gets a valve.
        /// </summary>
        private void AddRapValves(OutdoorModel incomeOutdoor)
        {
            if (TSApplication.Instance.TALVATOData.isOutdoorCoolingOnly(incomeOutdoor.ModelName))
            {
                return;
            }
            if (!LegacyModel.threePipe)
            {
                int indoorCount = Indoors.Count;
                if (indoorCount > 1)
                {
                    // AHU indoors get their BigDR set first, so they can take part in the checks
                    // that follow.
                    SetBigDrForAhu();
                    List<IndoorModel> indoors = new List<IndoorModel>(Indoors.Where(i => i.BigDR != 0));
                    if (indoors.Count() == indoorCount)
                    {
                        IndoorModel firstBigBrIndoorInGroup = indoors.FirstOrDefault(i => i.WireGroup != null);
                        if (firstBigBrIndoorInGroup != null)
                        {
                            // Groups are compared by Id, not by reference.
                            int bigBrCountInGroup = indoors.Count(i => i.WireGroup != null && i.WireGroup.Id == firstBigBrIndoorInGroup.WireGroup.Id);
                            if (bigBrCountInGroup == indoorCount)
                            {
                                return;
                            }
                        }
                    }
                    foreach (IndoorModel indoor in indoors)
                    {
                        // Only indoors that enable a RAP valve and are connected to a pipe get
                        // one.
                        if (indoor.EnableRapValve && indoor.GetPipeConnection() != null)
                        {
                            indoor.HasRapValve = true;
                            TRapValve rapValve = indoor.RapValve.LegacyModel;
                            // The valve takes the indoor's extension flags, so extension indoors
                            // produce extension valves in the legacy list.
                            rapValve.ExtensionFlags = indoor.ExtensionFlags;
                            LegacyModel.RAPValves.Add(rapValve); //adding extension rap valves also
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Only AHU indoors are changed, and only in mixed GHP systems do they get a non-zero
        /// BigDR. NaN or non-positive cooling gives 0, up to 28 gives In1 and above that gives
        /// In2To3; for example 28 gives In1 and 28.1 gives In2To3.
        /// </summary>
        private void SetBigDrForAhu()
        {
            foreach (IndoorModel indoor in Indoors.Where(indoor => indoor.IsAhuUnit))
            {
                if (IsMixedOperationSystem)
                {
                    if (double.IsNaN(indoor.NominalCooling) || indoor.NominalCooling <= 0)
                    {
                        indoor.BigDR = 0;
                    }
                    else if (indoor.NominalCooling <= 28)
                    {
                        indoor.BigDR = TRapValve.Types.In1;
                    }
                    else
                    {
                        indoor.BigDR = TRapValve.Types.In2To3;
                    }
                }
                else
                {
                    indoor.BigDR = 0;
                }
            }
        }
        /// <summary>
        /// Sums the outdoor-side pipe lengths of the main pipe when more than one outdoor exists;
        /// otherwise, or without a main pipe, the result is 0.
        /// </summary>
        public double GetLongestDistanceBetweenGhpOutdoors()
        {
            double result = 0;
            PipeModel mainPipe = GetMainPipe();
            if (mainPipe != null && Outdoors.Count > 1)
            {
                result = mainPipe.EnumerateOutdoorSideCommunications().Sum(pipe => pipe.Length);
            }
            return result;
        }
        private void CheckInvalidHeaderUsage()
        {
            LegacyModel.checkInvalidHeaderUsage(TSApplication.Instance.TALVATOData);
        }
        public bool IsPipingSchemeValid
        {
            get { return _isPipingSchemeValid; }
        }
        public bool IsWiringSchemeValid
        {
            get { return _isWiringSchemeValid; }
        }
        public bool HasErroneousPipes()
        {
            return Pipes.Any(pipe => pipe.State == DirectionState.Erroneous);
        }
        private bool HasUndefinedPipes()
        {
            return Pipes.Any(pipe => pipe.State == DirectionState.Undefined);
        }
        public bool HasErroneousWires()
        {
            return ControlWires.Any(wire => wire.State == DirectionState.Erroneous);
        }
        private bool HasUndefinedWires()
        {
            return ControlWires.Any(wire => wire.State == DirectionState.Undefined);
        }
        /// <summary>
        /// Resets directions and runs the checks in a fixed order. The two system-type checks run
        /// before the pipe count, so they can clear the flag even when there are no pipes. Critical
        /// findings clear _isPipingSchemeValid, while Warning-level findings (undefined pipes,
        /// units not connected) only add warnings. The result is the flag, except for the no-pipes
        /// case.
        /// </summary>
        private bool ValidatePipes(out PipeModel mainPipe)
        {
            ResetPipeDirections();
            _isPipingSchemeValid = true;
            if (!ValidateHeadersInFsm456())
            {
                LegacyModel.AddWarning(TWarningLevels.Critical, 956, false);
                _isPipingSchemeValid = false;
            }
            if (!ValidateBallValvesInFsm456())
            {
                LegacyModel.AddWarning(TWarningLevels.Critical, 957, false);
                _isPipingSchemeValid = false;
            }
            // Without pipes the method returns false and a null main pipe, while
            // _isPipingSchemeValid keeps whatever the system-type checks left.
            if (!Pipes.Any())
            {
                mainPipe = null;
                return false;
            }
            if (HasErroneousPipes())
            {
                LegacyModel.AddWarning(TWarningLevels.Critical, 267, false);
                _isPipingSchemeValid = false;
            }
            // A false result means several Main pipes that do not form one chain; true with null
            // means no Main pipe at all. These are separate warnings.
            if (!FindMainCommunication(Pipes, out mainPipe))
            {
                LegacyModel.AddWarning(TWarningLevels.Critical, 930, false);
                _isPipingSchemeValid = false;
            }
            else if (mainPipe == null)
            {
                LegacyModel.AddWarning(TWarningLevels.Critical, 931, false);
                _isPipingSchemeValid = false;
            }
            else
            {
                // These checks need the main pipe, so they run only when exactly one main chain
                // was found.
                if (HasUndefinedPipes())
                {
                    LegacyModel.AddWarning(TWarningLevels.Warning, 987, false);
                }
                if (!ValidateUnitConnectionsToPipes(mainPipe))
                {
                    LegacyModel.AddWarning(TWarningLevels.Warning, 969, false);
                }
                if (!ValidateOutdoorSideHeaders(mainPipe))
                {
                    LegacyModel.AddWarning(TWarningLevels.Critical, 942, false);
                    _isPipingSchemeValid = false;
                }
                if (!ValidateIndoorSideHeaders(mainPipe))
                {
                    LegacyModel.AddWarning(TWarningLevels.Critical, 943, false);
                    _isPipingSchemeValid = false;
                }
                if (!ValidateOutdoorSideSolenoids(mainPipe))
                {
                    LegacyModel.AddWarning(TWarningLevels.Critical, 944, false);
                    _isPipingSchemeValid = false;
                }
                if (!ValidateIndoorSideSolenoids(mainPipe))
                {
                    LegacyModel.AddWarning(TWarningLevels.Critical, 945, false);
                    _isPipingSchemeValid = false;
                }
                if (!ValidateHeadersDownstreamOfSolenoid(mainPipe))
                {
                    LegacyModel.AddWarning(TWarningLevels.Critical, 974, false);
                    _isPipingSchemeValid = false;
                }
            }
            return _isPipingSchemeValid;
        }
        /// <summary>
        /// Groups and remote controllers are validated even when the system has no control wires;
        /// with no wires the scheme counts as valid and the wire-branch distance check is skipped.
        /// </summary>
        private void ValidateWires()
        {
            ResetWireDirections();
            ValidateGroups();
            ValidateRemoteControllers();
            _isWiringSchemeValid = true;
            if (!ControlWires.Any())
            {
                return;
            }
            // Fails when more than 16 wire branches have every indoor-side leg at least 1 m long
            // (see GetWireBranches). This adds a warning but does not change validity.
            if (!ValidateWireBranches())
            {
                LegacyModel.AddWarning(TWarningLevels.Warning, 968, false);
            }
            if (HasErroneousWires())
            {
                LegacyModel.AddWarning(TWarningLevels.Warning, 917, false);
                _isWiringSchemeValid = false;
            }
            ControlWireModel mainWire;
            if (!FindMainCommunication(ControlWires, out mainWire))
            {
                LegacyModel.AddWarning(TWarningLevels.Warning, 941, false);
                _isWiringSchemeValid = false;
            }
            else if (mainWire == null)
            {
                LegacyModel.AddWarning(TWarningLevels.Critical, 981, false);
                _isWiringSchemeValid = false;
            }
            else
            {
                if (HasUndefinedWires())
                {
                    LegacyModel.AddWarning(TWarningLevels.Warning, 988, false);
                }
                if (!ValidateUnitConnectionsToWires(mainWire))
                {
                    LegacyModel.AddWarning(TWarningLevels.Warning, 935, false);
                }
                if (!ValidateAdaptorsConnectionsToWires(mainWire))
                {
                    LegacyModel.AddWarning(TWarningLevels.Warning, 999, false);
                }
                // Both item kinds are always checked before either result is used, so each adds
                // its own per-item warnings.
                bool validationSuccessForIndoors = ValidateWireBranchesDownstreamOfItems<IndoorModel>(mainWire);
                bool validationSuccessForInterfaceAdaptors = ValidateWireBranchesDownstreamOfItems<InterfaceAdaptorModel>(mainWire);
                if (!validationSuccessForIndoors || !validationSuccessForInterfaceAdaptors)
                {
                    LegacyModel.AddWarning(TWarningLevels.Warning, 975, false);
                    _isWiringSchemeValid = false;
                }
                if (!ValidateWireBranchesUpstreamOfOutdoors(mainWire))
                {
                    LegacyModel.AddWarning(TWarningLevels.Warning, 975, false);
                    _isWiringSchemeValid = false;
                }
            }
            ValidateDistanceBetweenWireBranches();
        }
        /// <summary>
        /// Adds the system warning once, when at least one pair of wire branches is 1 m or less
        /// apart, and then a warning on both branches of every such pair.
        /// </summary>
        private void ValidateDistanceBetweenWireBranches()
        {
            IEnumerable<Pair<WireBranchModel>> wireBranchesWithWrongDistance = GetWireBranchesWithWrongDistance(1);
            using(IEnumerator<Pair<WireBranchModel>> enumerator = wireBranchesWithWrongDistance.GetEnumerator())
            {
                if (enumerator.MoveNext())
                {
                    LegacyModel.AddWarning(TWarningLevels.Warning, LocalizationTextId.DistanceBetweenWireBranchesShouldBeMoreThanMeter, false);
                    do
                    {
                        Pair<WireBranchModel> pair = enumerator.Current;
                        VrfWarnings.AddWarning(pair.First, LocalizationTextId.DistanceBetweenWireBranchesShouldBeMoreThanMeter);
                        VrfWarnings.AddWarning(pair.Second, LocalizationTextId.DistanceBetweenWireBranchesShouldBeMoreThanMeter);
                    } while (enumerator.MoveNext());
                }
            }
        }
        /// <summary>
        /// For each wire branch and each of its wire connections, follows the wire through
        /// connectors to the next wire branch. A pair is kept when the distance is at or below
        /// minWireLength. The comparer ignores order, so A with B and B with A are kept once. For
        /// example, 0.4 m of wire, a connector at elevation 0.3 and 0.2 m more give 0.9 and are
        /// reported; an elevation of 0.5 gives 1.1 and is not.
        /// </summary>
        private IEnumerable<Pair<WireBranchModel>> GetWireBranchesWithWrongDistance(double minWireLength)
        {
            Dictionary<Pair<WireBranchModel>, double> wrongBranchPairs = new Dictionary<Pair<WireBranchModel>, double>(Pair<WireBranchModel>.UnOrderedComparer);
            foreach (WireBranchModel wireBranchModel in WireBranchs)
            {
                IEnumerable<IConnection<ControlWireModel, VrfItemModel>> connections = wireBranchModel.GetConnections<ControlWireModel>();
                foreach (IConnection<ControlWireModel, VrfItemModel> connection in connections)
                {
                    double currentLength = 0;
                    // The length starts at zero for each connection, so each leg of a branch is
                    // measured separately.
                    WireBranchModel oppositeWireBranchModel = GetOppositeWireBranch(connection, ref currentLength, minWireLength);
                    if (oppositeWireBranchModel != null && currentLength <= minWireLength)
                    {
                        Pair<WireBranchModel> wireBranchPair = new Pair<WireBranchModel>(wireBranchModel, oppositeWireBranchModel);
                        if (!wrongBranchPairs.ContainsKey(wireBranchPair))
                        {
                            wrongBranchPairs.Add(wireBranchPair, currentLength);
                        }
                    }
                }
            }
            return wrongBranchPairs.Keys;
        }
        /// <summary>
        /// Adds this wire's length and gives up as soon as the total passes the limit. An open end,
        /// or an item that is neither a wire branch nor a connector, gives null. A connector adds
        /// its absolute elevation and the walk continues along its one other wire; SingleOrDefault
        /// throws if the connector has more than one.
        /// </summary>
        private WireBranchModel GetOppositeWireBranch(IConnection<ControlWireModel, VrfItemModel> connection, ref double currentLength, double minWireLength)
        {
            currentLength += connection.Communication.Length;
            if (currentLength > minWireLength)
            {
                return null;
            }
            VrfItemModel oppositeCommunicationItem = connection.OppositeConnection.Item;
            if (oppositeCommunicationItem == null)
            {
                return null;
            }
            WireBranchModel oppositeWireBranchModel = oppositeCommunicationItem as WireBranchModel;
            if (oppositeWireBranchModel != null)
            {
                return oppositeWireBranchModel;
            }
            CommunicationConnector oppositeCommunicationConnector = oppositeCommunicationItem as CommunicationConnector;
            if (oppositeCommunicationConnector != null)
            {
                currentLength += Math.Abs(oppositeCommunicationConnector.Elevation);
                List<IConnection<ControlWireModel, VrfItemModel>> list = oppositeCommunicationConnector.GetConnections<ControlWireModel>().ToList();
                IConnection<ControlWireModel, VrfItemModel> nextConnection = list.SingleOrDefault(childConnection => !ReferenceEquals(childConnection.Communication, connection.Communication));
                if (nextConnection != null)
                {
                    return GetOppositeWireBranch(nextConnection, ref currentLength, minWireLength);
                }
                return null;
            }
            return null;
        }
        /// <summary>
        /// Every header in a system of type FSM_4_5_6 gets its own warning, and any header makes
        /// the check fail.
        /// </summary>
        private bool ValidateHeadersInFsm456()
        {
            bool result = true;
            if (LegacyModel.getSystemType(TSApplication.Instance.TALVATOData) == "FSM_4_5_6")
            {
                foreach (PipeBranchModel headerModel in PipeBranches.Where(pipeBranch => pipeBranch.IsHeader))
                {
                    VrfWarnings.AddWarning(headerModel, 956);
                    result = false;
                }
            }
            return result;
        }
        /// <summary>
        /// In a system of type FSM_4_5_6 any pipe with a ball valve fails the check.
        /// </summary>
        private bool ValidateBallValvesInFsm456()
        {
            if (LegacyModel.getSystemType(TSApplication.Instance.TALVATOData) == "FSM_4_5_6")
            {
                if (Pipes.Any(pipe => pipe.HasAnyBallValve))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// At most 16 counted wire branches are allowed.
        /// </summary>
        private bool ValidateWireBranches()
        {
            return GetWireBranches().Count() <= 16;
        }
        /// <summary>
        /// Counts only the wire branches whose every indoor-side wire, followed through connectors,
        /// runs at least 1 m before the next item; branches with a shorter leg are not counted
        /// toward the limit.
        /// </summary>
        private IEnumerable<WireBranchModel> GetWireBranches()
        {
            return WireBranchs.Where(wireBranchModel => wireBranchModel.GetIndoorSideCommunications<ControlWireModel>().All(communication =>
            {
                double length = 0;
                GetWireLengthBetweenBranchAndItem(communication, ref length);
                return length >= 1;
            }));
        }
        /// <summary>
        /// Adds the wire's length and, when its indoor-side item is a connector, that connector's
        /// absolute elevation, then continues along the connector's one other wire.
        /// </summary>
        private static void GetWireLengthBetweenBranchAndItem(ControlWireModel controlWireModel, ref double length)
        {
            length += controlWireModel.Length;
            CommunicationConnector communicationConnector = VrfExtensions.GetIndoorSideItem(controlWireModel) as CommunicationConnector;
            if (communicationConnector != null)
            {
                length += Math.Abs(communicationConnector.Elevation);
                IEnumerable<IConnection<ControlWireModel, VrfItemModel>> connections = communicationConnector.GetConnections<ControlWireModel>();
                IConnection<ControlWireModel, VrfItemModel> nextConnection = connections.SingleOrDefault(childConnection => !ReferenceEquals(childConnection.Communication, controlWireModel));
                if (nextConnection != null)
                {
                    GetWireLengthBetweenBranchAndItem(nextConnection.Communication, ref length);
                }
            }
        }
        /// <summary>
        /// Every unit must be reachable from the main pipe on one side or the other. For example, 1
        /// outdoor and 4 indoors make 5 units; if only 3 indoors are reachable, 1 + 3 is not 5 and
        /// the check fails.
        /// </summary>
        private bool ValidateUnitConnectionsToPipes(PipeModel mainPipe)
        {
            int numberOfUnits = SystemModelExtensions.GetUnits(this).Count();
            int numberOfConnectedIndoors = mainPipe.EnumerateIndoorSideItems<PipeModel, IndoorModel>().Count();
            int numberOfConnectedOutdoors = mainPipe.EnumerateOutdoorSideItems<PipeModel, OutdoorModel>().Count();
            return numberOfUnits == numberOfConnectedIndoors + numberOfConnectedOutdoors;
        }
        private bool ValidateUnitConnectionsToWires(ControlWireModel mainWire)
        {
            int numberOfUnits = SystemModelExtensions.GetUnits(this).Count();
            int numberOfConnectedIndoors = mainWire.EnumerateIndoorSideItems<ControlWireModel, IndoorModel>().Count();
            int numberOfConnectedOutdoors = mainWire.EnumerateOutdoorSideItems<ControlWireModel, OutdoorModel>().Count();
            return numberOfUnits == numberOfConnectedIndoors + numberOfConnectedOutdoors;
        }
        /// <summary>
        /// Same count for interface adaptors on either side of the main wire.
        /// </summary>
        private bool ValidateAdaptorsConnectionsToWires(ControlWireModel mainWire)
        {
            int numberOfAdaptors = InterfaceAdaptors.Count;
            int numberOfConnectedIndoors = mainWire.EnumerateIndoorSideItems<ControlWireModel, InterfaceAdaptorModel>().Count();
            int numberOfConnectedOutdoors = mainWire.EnumerateOutdoorSideItems<ControlWireModel, InterfaceAdaptorModel>().Count();
            return numberOfAdaptors == numberOfConnectedIndoors + numberOfConnectedOutdoors;
        }
        /// <summary>
        /// Counts the Main-state communications on the first candidate's indoor side, adds one for
        /// the candidate itself, and then adds those on its outdoor side. The candidates are valid
        /// only when every one of them lies on that line. For example, chain P1, P2, P3 with P2
        /// first gives 1 + 1 + 1 = 3, which matches three candidates. The out value is the last
        /// outdoor-side Main communication enumerated, or the first candidate when there is none,
        /// and it is set even when the check fails.
        /// </summary>
        private static bool ValidateMainCommunication<TCommunication>(IList<TCommunication> mainCommunicationCandidates, out TCommunication upstreamPart) where TCommunication : VrfDirectedCommunication
        {
            TCommunication currentCommunication = mainCommunicationCandidates[0];
            upstreamPart = currentCommunication;
            Func<TCommunication, bool> mainCommunicationState = communication => communication.State == DirectionState.Main;
            int mainCommunicationCounter = currentCommunication.EnumerateIndoorSideCommunications().Where(mainCommunicationState).Count() + 1;
            foreach (TCommunication tCommunication in currentCommunication.EnumerateOutdoorSideCommunications().Where(mainCommunicationState))
            {
                mainCommunicationCounter++;
                upstreamPart = tCommunication;
            }
            return mainCommunicationCandidates.Count == mainCommunicationCounter;
        }
        /// <summary>
        /// Public so it can be run outside PerformCalculations. It adds a warning to each header on
        /// the indoor side of the main pipe that the legacy model reports as invalid; the message
        /// the legacy call fills in is not used.
        /// </summary>
        public void ValidateHeaderUsage()
        {
            var mainPipe = GetMainPipe();
            if (mainPipe != null)
            {
                foreach (var branch in mainPipe.EnumerateIndoorSideItems<PipeModel, PipeBranchModel>())
                {
                    string message = string.Empty;
                    if (branch.IsHeader &&
                        LegacyModel.isInvalidHeaderUsage(
                            branch.LegacyModel, TSApplication.Instance.TALVATOData, ref message))
                    {
                        VrfWarnings.AddWarning(branch, 971);
                    }
                }
            }
        }
        /// <summary>
        /// Any header upstream of the main pipe fails the check and is warned.
        /// </summary>
        private static bool ValidateOutdoorSideHeaders(PipeModel mainPipe)
        {
            bool result = true;
            IEnumerable<PipeBranchModel> invalidBranches = mainPipe.EnumerateOutdoorSideItems<PipeModel, PipeBranchModel>().Where(branch => branch.IsHeader);
            foreach (var invalidBranch in invalidBranches)
            {
                VrfWarnings.AddWarning(invalidBranch, 950);
                result = false;
            }
            return result;
        }
        /// <summary>
        /// A header with any other branch downstream of one of its indoor-side pipes fails. A
        /// warning goes on the header and on that branch, once for each such pair.
        /// </summary>
        private static bool ValidateIndoorSideHeaders(PipeModel mainPipe)
        {
            bool result = true;
            IEnumerable<PipeBranchModel> invalidBranches = mainPipe.EnumerateIndoorSideItems<PipeModel, PipeBranchModel>().Where(branch => branch.IsHeader);
            foreach (PipeBranchModel invalidBranch in invalidBranches)
            {
                foreach (PipeModel indoorSidePipe in invalidBranch.GetIndoorSidePipes())
                {
                    foreach (PipeBranchModel downStreamBranch in indoorSidePipe.EnumerateIndoorSideItems<PipeModel, PipeBranchModel>())
                    {
                        VrfWarnings.AddWarning(invalidBranch, 951);
                        VrfWarnings.AddWarning(downStreamBranch, 952);
                        result = false;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Any solenoid upstream of the main pipe fails the check.
        /// </summary>
        private static bool ValidateOutdoorSideSolenoids(PipeModel mainPipe)
        {
            bool result = true;
            IEnumerable<SolenoidModel> invalidSolenoids = mainPipe.EnumerateOutdoorSideItems<PipeModel, SolenoidModel>();
            foreach (var invalidSolenoid in invalidSolenoids)
            {
                VrfWarnings.AddWarning(invalidSolenoid, 953);
                result = false;
            }
            return result;
        }
        /// <summary>
        /// A solenoid with another solenoid downstream fails; both get warnings, once for each
        /// pair.
        /// </summary>
        private static bool ValidateIndoorSideSolenoids(PipeModel mainPipe)
        {
            bool result = true;
            IEnumerable<SolenoidModel> invalidSolenoids = mainPipe.EnumerateIndoorSideItems<PipeModel, SolenoidModel>();
            foreach (SolenoidModel invalidSolenoid in invalidSolenoids)
            {
                foreach (PipeModel indoorSidePipe in invalidSolenoid.GetIndoorSidePipes())
                {
                    foreach (SolenoidModel downStreamSolenoid in indoorSidePipe.EnumerateIndoorSideItems<PipeModel, SolenoidModel>())
                    {
                        VrfWarnings.AddWarning(invalidSolenoid, 954);
                        VrfWarnings.AddWarning(downStreamSolenoid, 955);
                        result = false;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// A solenoid with a header anywhere downstream fails; the solenoid and the header both get
        /// warnings.
        /// </summary>
        private static bool ValidateHeadersDownstreamOfSolenoid(PipeModel mainPipe)
        {
            bool result = true;
            IEnumerable<SolenoidModel> invalidSolenoids = mainPipe.EnumerateIndoorSideItems<PipeModel, SolenoidModel>();
            foreach (SolenoidModel invalidSolenoid in invalidSolenoids)
            {
                foreach (PipeModel indoorSidePipe in invalidSolenoid.GetIndoorSidePipes())
                {
                    IEnumerable<PipeBranchModel> downstreamBranches = indoorSidePipe.EnumerateIndoorSideItems<PipeModel, PipeBranchModel>().Where(branch => branch.IsHeader);
                    foreach (PipeBranchModel downStreamBranch in downstreamBranches)
                    {
                        VrfWarnings.AddWarning(invalidSolenoid, 973);
                        VrfWarnings.AddWarning(downStreamBranch, 955);
                        result = false;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Fails when a wire branch lies downstream of an item of type T on the indoor side of the
        /// main wire; used for both indoors and interface adaptors.
        /// </summary>
        private static bool ValidateWireBranchesDownstreamOfItems<T>(ControlWireModel mainWire) where T : VrfItemModel
        {
            bool result = true;
            IEnumerable<T> invalidItems = mainWire.EnumerateIndoorSideItems<ControlWireModel, T>();
            foreach (T invalidItem in invalidItems)
            {
                foreach (ControlWireModel indoorSideWire in invalidItem.GetIndoorSideCommunications<ControlWireModel>())
                {
                    IEnumerable<WireBranchModel> downstreamBranches = indoorSideWire.EnumerateIndoorSideItems<ControlWireModel, WireBranchModel>();
                    foreach (WireBranchModel downStreamBranch in downstreamBranches)
                    {
                        VrfWarnings.AddWarning(invalidItem, 975);
                        VrfWarnings.AddWarning(downStreamBranch, 975);
                        result = false;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Fails when a wire branch lies on the outdoor side of an outdoor unit's outdoor-side
        /// wires.
        /// </summary>
        private static bool ValidateWireBranchesUpstreamOfOutdoors(ControlWireModel mainWire)
        {
            bool result = true;
            IEnumerable<OutdoorModel> invalidItems = mainWire.EnumerateOutdoorSideItems<ControlWireModel, OutdoorModel>();
            foreach (OutdoorModel invalidItem in invalidItems)
            {
                foreach (ControlWireModel outdoorWire in invalidItem.GetOutdoorSideCommunications<ControlWireModel>())
                {
                    IEnumerable<WireBranchModel> downstreamBranches = outdoorWire.EnumerateOutdoorSideItems<ControlWireModel, WireBranchModel>();
                    foreach (WireBranchModel downStreamBranch in downstreamBranches)
                    {
                        VrfWarnings.AddWarning(invalidItem, 975);
                        VrfWarnings.AddWarning(downStreamBranch, 975);
                        result = false;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Warns each ungrouped indoor that has a sub controller but no main controller, and adds
        /// one system warning if any was found.
        /// </summary>
        private void ValidateRemoteControllers()
        {
            bool shouldWarn = false;
            foreach (IndoorModel indoorModel in Indoors)
            {
                if (!indoorModel.HasGroup && indoorModel.MainController == TControllerTypes.none && indoorModel.SubController != TControllerTypes.none)
                {
                    VrfWarnings.AddWarning(indoorModel, LocalizationTextId.SubControllerWithoutMainController);
                    shouldWarn = true;
                }
            }
            if (shouldWarn)
            {
                LegacyModel.AddWarning(TWarningLevels.Warning, LocalizationTextId.SubControllerWithoutMainController, false);
            }
        }
        /// <summary>
        /// Clears group wire warnings, drops groups with fewer than two items, and checks each
        /// remaining group. It warns over 8 items, no main controller without a central controller,
        /// more than one main controller, and a main plus sub total below 1 (without a central
        /// controller) or above 2. The loop runs backwards because groups are removed from
        /// WireGroups while iterating. For example, a group with one main and two sub controllers
        /// has a total of 3 and is warned.
        /// </summary>
        private void ValidateGroups()
        {
            GroupWires.ForEach(wire => VrfWarnings.ClearWarnings(wire));
            for (int i = WireGroups.Count - 1; i >= 0; i--)
            {
                WireGroupModel wireGroupModel = WireGroups[i];
                if (wireGroupModel.Count < 2)
                {
                    WireGroups.Remove(wireGroupModel);
                    continue;
                }
                // Groups here have at least two items, so First() finds one; the group's wires are
                // collected from that item's group-wire connections.
                IEnumerable<IConnection<GroupWireModel, VrfItemModel>> connections = wireGroupModel.Items.First().GetConnections<GroupWireModel>();
                List<GroupWireModel> wires = new List<GroupWireModel>();
                foreach (IConnection<GroupWireModel, VrfItemModel> connection in connections)
                {
                    wires.AddRange(connection.EnumerateGroupWires());
                }
                List<IndoorModel> indoors = wireGroupModel.Items.ToList();
                if (wireGroupModel.Count > 8)
                {
                    wires.ForEach(wire => VrfWarnings.AddWarning(wire, LocalizationTextId.GroupWarnings.Local.ItemsOverLimit));
                    indoors.ForEach(item => VrfWarnings.AddWarning(item, LocalizationTextId.GroupWarnings.Local.ItemsOverLimit));
                    LegacyModel.AddWarning(TWarningLevels.Warning, LocalizationTextId.GroupWarnings.Global.ItemsOverLimit, wireGroupModel.Id.ToString(), 8.ToString());
                }
                int numberOfMainControllers = wireGroupModel.Items.Count(item => item.MainController != TControllerTypes.none);
                if (numberOfMainControllers == 0 && !HasCentralController)
                {
                    indoors.ForEach(item => VrfWarnings.AddWarning(item, LocalizationTextId.GroupWarnings.Local.ControlGroupHasNoMainController));
                    LegacyModel.AddWarning(TWarningLevels.Warning, LocalizationTextId.GroupWarnings.Global.ControlGroupHasNoMainController, wireGroupModel.Id.ToString());
                }
                if (numberOfMainControllers > 1)
                {
                    wires.ForEach(wire => VrfWarnings.AddWarning(wire, LocalizationTextId.GroupWarnings.Local.MainControllersOverLimit));
                    indoors.ForEach(item => VrfWarnings.AddWarning(item, LocalizationTextId.GroupWarnings.Local.MainControllersOverLimit));
                    LegacyModel.AddWarning(TWarningLevels.Warning, LocalizationTextId.GroupWarnings.Global.MainControllersOverLimit, wireGroupModel.Id.ToString());
                }
                int totalControllers = numberOfMainControllers + wireGroupModel.Items.Count(item => item.SubController != TControllerTypes.none);
                if (totalControllers < 1 && !HasCentralController || totalControllers > 2)
                {
                    wires.ForEach(wire => VrfWarnings.AddWarning(wire, LocalizationTextId.GroupWarnings.Local.ControllersOverLimit));
                    indoors.ForEach(item => VrfWarnings.AddWarning(item, LocalizationTextId.GroupWarnings.Local.ControllersOverLimit));
                    LegacyModel.AddWarning(TWarningLevels.Warning, LocalizationTextId.GroupWarnings.Global.ControllersOverLimit, wireGroupModel.Id.ToString());
                }
            }
        }
        /// <summary>
        /// Rechecks the controller warnings of each group without a full recalculation, adding or
        /// removing the group and per-item warnings to match. Unlike ValidateGroups it drops no
        /// groups, and it calls First() on every group, which throws on an empty one.
        /// </summary>
        public static void UpdateControllerWarnings(SystemModel system)
        {
            for (int i = system.WireGroups.Count - 1; i >= 0; i--)
            {
                WireGroupModel wireGroupModel = system.WireGroups[i];
                IEnumerable<IConnection<GroupWireModel, VrfItemModel>> connections = wireGroupModel.Items.First().GetConnections<GroupWireModel>();
                List<GroupWireModel> wires = new List<GroupWireModel>();
                foreach (IConnection<GroupWireModel, VrfItemModel> connection in connections)
                {
                    wires.AddRange(connection.EnumerateGroupWires());
                }
                List<IndoorModel> indoors = wireGroupModel.Items.ToList();
                int numberOfMainControllers = wireGroupModel.Items.Count(item => item.MainController != TControllerTypes.none);
                if (numberOfMainControllers == 0 && !system.HasCentralController)
                {
                    indoors.ForEach(item => VrfWarnings.AddWarning(item, LocalizationTextId.GroupWarnings.Local.ControlGroupHasNoMainController));
                    system.LegacyModel.AddWarning(TWarningLevels.Warning, LocalizationTextId.GroupWarnings.Global.ControlGroupHasNoMainController, wireGroupModel.Id.ToString());
                }
                else
                {
                    indoors.ForEach(item => VrfWarnings.RemoveWarning(item, 1570));
                    system.LegacyModel.RemoveWarning(TWarningLevels.Warning, 1569, wireGroupModel.Id.ToString());
                }
                int totalControllers = numberOfMainControllers + wireGroupModel.Items.Count(item => item.SubController != TControllerTypes.none);
                if (totalControllers < 1 && !system.HasCentralController || totalControllers > 2)
                {
                    wires.ForEach(wire => VrfWarnings.AddWarning(wire, LocalizationTextId.GroupWarnings.Local.ControllersOverLimit));
                    indoors.ForEach(item => VrfWarnings.AddWarning(item, LocalizationTextId.GroupWarnings.Local.ControllersOverLimit));
                    system.LegacyModel.AddWarning(TWarningLevels.Warning, LocalizationTextId.GroupWarnings.Global.ControllersOverLimit, wireGroupModel.Id.ToString());
                }
                else
                {
                    wires.ForEach(wire => VrfWarnings.RemoveWarning(wire, 967));
                    indoors.ForEach(item => VrfWarnings.RemoveWarning(item, 967));
                    system.LegacyModel.RemoveWarning(TWarningLevels.Warning, 960, wireGroupModel.Id.ToString());
                }
            }
        }
        /// <summary>
        /// Runs the Validator chain: each step adds its warnings and returns the next step, and the
        /// loop ends when a step returns null. The common steps run in a fixed order, then
        /// SelectValidatorAccordingToSystemType picks a branch for the system type.
        /// </summary>
        private void PerformWarningsValidation()
        {
            for (Validator validator = ValidateSimultaneousSharedModeRatio(); validator != null; validator = validator()) ;
        }
        /// <summary>
        /// Only three-pipe systems with outdoors are checked; either ratio equal to 100 adds a
        /// warning.
        /// </summary>
        private Validator ValidateSimultaneousSharedModeRatio()
        {
            if (ThreePipe && Outdoors.Count > 0)
            {
                if (MathUtils.Equals(CoolingContemporaryRatio, 100f) ||
                    MathUtils.Equals(HeatingContemporaryRatio, 100f))
                {
                    LegacyModel.AddWarning(TWarningLevels.Warning, LocalizationTextId.SimultaneousCoolingOrHeatingRatioHas100Persent, false);
                }
            }
            return ValidateDesignConditionsForSCOP_SEER;
        }
        /// <summary>
        /// Each range is read from ExtraData and checked only when SCOP can be calculated for the
        /// legacy system. Cooling uses the outdoor dry bulb and heating uses the outdoor wet bulb;
        /// values equal to a bound are inside the range.
        /// </summary>
        private Validator ValidateDesignConditionsForSCOP_SEER()
        {
            MinMaxValuePair<int> summerAmbientTemperatureRange = ExtraData.GetParam<MinMaxValuePair<int>>(SimpleDataParams.SummerAmbientTemperatureRangeForSEER);
            if (Legacy.SCOPCalculations.CanExecute(this.LegacyModel))
            {
                if (LegacyModel.designConditions.cooling.outdoorDryBulb < summerAmbientTemperatureRange.Min || LegacyModel.designConditions.cooling.outdoorDryBulb > summerAmbientTemperatureRange.Max)
                {
                    LegacyModel.AddWarning(TWarningLevels.Warning, LocalizationTextId.SummerAmbientTemperatureIsOutOfRangeForSEER, false);
                }
            }

            MinMaxValuePair<int> winterAmbientTemperatureRange = ExtraData.GetParam<MinMaxValuePair<int>>(SimpleDataParams.WinterAmbientTemperatureRangeForSCOP);
            if (Legacy.SCOPCalculations.CanExecute(this.LegacyModel))
            {
                if (LegacyModel.designConditions.heating.outdoorWetBulb < winterAmbientTemperatureRange.Min || LegacyModel.designConditions.heating.outdoorWetBulb > winterAmbientTemperatureRange.Max)
                {
                    LegacyModel.AddWarning(TWarningLevels.Warning, LocalizationTextId.WinterAmbientTemperatureIsOutOfRangeForSEER, false);
                }
            }
            return ValidateIndoorsSensible;
        }
        /// <summary>
        /// Warns each indoor whose required sensible capacity is greater than the corrected one.
        /// The warning text contains both values with two decimals. Indoors without a required
        /// value are skipped, and one system warning is added if any indoor was found.
        /// </summary>
        private Validator ValidateIndoorsSensible()
        {
            bool shouldWarn = false;
            string comment;
            foreach (IndoorModel indoorModel in Indoors)
            {
                if (indoorModel.RequiredSensible != null &&
                    indoorModel.RequiredSensible > indoorModel.CorrectedSensible && indoorModel.RequiredSensible.HasValue)
                {
                    comment = TSApplication.Instance.translator.getString(1716, indoorModel.CorrectedSensible.ToString("N2"), indoorModel.RequiredSensible.Value.ToString("N2"));
                    VrfWarnings.AddWarning(indoorModel, new Warning(WarningId.CalculatedSensibleIsLessThanRequired, comment));
                    shouldWarn = true;
                }
            }
            if (shouldWarn)
            {
                LegacyModel.AddWarning(TWarningLevels.Warning, LocalizationTextId.SomeItemsSensibleCapacityWarning, false);
            }
            return ValidateFormerModels;
        }
        /// <summary>
        /// Lists former indoor and outdoor models by name, with a count for repeated names; for
        /// example indoors A, A and outdoor B give "A x 2, B".
        /// </summary>
        private Validator ValidateFormerModels()
        {
            List<string> foundModels = Indoors.Where(indoor => indoor.Data.IsFormer).Select(indoor => indoor.ModelName)
                .Concat(Outdoors.Where(outdoor => outdoor.Data.IsFormer).Select(outdoor => outdoor.ModelName)).ToList();
            if (foundModels.Any())
            {
                List<string> foundFormerModels = new List<string>();
                foreach (IGrouping<string, string> item in foundModels.GroupBy(m => m))
                {
                    foundFormerModels.Add(item.Count() > 1 ? string.Format("{0} x {1}", item.Key, item.Count()) : string.Format("{0}", item.Key));
                }
                string models = string.Join(", ", foundFormerModels.ToArray());
                LegacyModel.AddWarning(TWarningLevels.Warning, LocalizationTextId.SystemContainsFormerModels, models);
            }
            return ValidateLimitDensity;
        }
        /// <summary>
        /// This step and the three after it check the system and, when an extension exists, its
        /// before-extension copy too.
        /// </summary>
        private Validator ValidateLimitDensity()
        {
            TryAddLimitDensityWarning(LegacyModel);
            if (LegacyModel.IsHasExtension() && LegacyModel.SystemBeforeExtension != null)
            {
                TryAddLimitDensityWarning(LegacyModel.SystemBeforeExtension);
            }
            return ValidateAdditionalCharge;
        }
        private Validator ValidateAdditionalCharge()
        {
            TryAddAdditionalChargeWarning(LegacyModel);
            if (LegacyModel.IsHasExtension() && LegacyModel.SystemBeforeExtension != null)
            {
                TryAddAdditionalChargeWarning(LegacyModel.SystemBeforeExtension);
            }
            return ValidateIUCount;
        }
        private Validator ValidateIUCount()
        {
            TryAddIUCountWarning(LegacyModel);
            if (LegacyModel.IsHasExtension() && LegacyModel.SystemBeforeExtension != null)
            {
                TryAddIUCountWarning(LegacyModel.SystemBeforeExtension);
            }
            return ValidateCapacityRatio;
        }
        private Validator ValidateCapacityRatio()
        {
            TryAddCapacityRatioWarning(LegacyModel);
            if (LegacyModel.IsHasExtension() && LegacyModel.SystemBeforeExtension != null)
            {
                TryAddCapacityRatioWarning(LegacyModel.SystemBeforeExtension);
            }
            return ValidateExtensionBallValve;
        }
        /// <summary>
        /// Only systems with an extension and a prepared before-extension copy check the distance
        /// to extension ball valves.
        /// </summary>
        private Validator ValidateExtensionBallValve()
        {
            if (LegacyModel.IsHasExtension() && LegacyModel.SystemBeforeExtension != null)
            {
                TryAddExtensionBallValveWarning();
            }
            return SelectValidatorAccordingToSystemType;
        }
        /// <summary>
        /// Chooses the next steps by system type string. For type 6_1 the Ecoi6N steps can end the
        /// chain at once when there is no AHU or WHE. For GHP the extension, capacity and height
        /// checks run first. Split and PACi types get the split checks, and every other type goes
        /// to the series restriction.
        /// </summary>
        private Validator SelectValidatorAccordingToSystemType()
        {
            switch (GetSystemType())
            {
                case "6_1": return Ecoi6NController;
                case "GHP": return ValidateFutureExtensionPossibility;
                case "5_MF2_HighCOP":
                    // The MF2 High COP check runs right here, within this step; its result is
                    // never null, so the chain continues with the step it returns.
                    Validator validator = ValidateMf2HighCopOutdoorsCombination();
                    if (validator != null)
                    {
                        return validator;
                    }
                    break;
                case "BigPACi":
                case "ElitePACi":
                case "StandartPACi":
                case "Split":
                    return ValidateIndoorUnitTypesForSplit;
                default:
                    break;
            }
            return RestrictAhuWheAndOutdoorSeriesCompatibility;
        }
        /// <summary>
        /// In a split system with more than one indoor, warns when any indoor's catalogue division
        /// differs from the first indoor's.
        /// </summary>
        private Validator ValidateIndoorUnitTypesForSplit()
        {
            if (SystemModelExtensions.IsSplit(this) && Indoors.Count > 1)
            {
                TSOIndoor dataOfFirstIndoor = Indoors.First().Data;
                bool containsModelFromDifferentDivision = Indoors.Any(indoor => dataOfFirstIndoor.division.id != indoor.Data.division.id);
                if (containsModelFromDifferentDivision)
                {
                    LegacyModel.AddWarning(TWarningLevels.Warning, LocalizationTextId.MixOfIndoorUnitsInSplit, false);
                }
            }
            return ValidatePreliminaryAhukitsCalculationsInSplit;
        }
        /// <summary>
        /// Any AHU in these system types adds a notice that capacities were calculated
        /// preliminarily.
        /// </summary>
        private Validator ValidatePreliminaryAhukitsCalculationsInSplit()
        {
            if (HasAHUs())
            {
                LegacyModel.AddWarning(TWarningLevels.Warning, LocalizationTextId.PreliminaryCapacityCalculationsPerformed, false);
            }
            return ValidatePACiIndoorUnitsRoom;
        }
        /// <summary>
        /// With more than one indoor, the flag is true when at least one indoor has a different
        /// room object (by reference) than the first, and then a warning is added.
        /// </summary>
        private Validator ValidatePACiIndoorUnitsRoom()
        {
            if (Indoors.Count > 1)
            {
                TRoom roomOfFirstIndoor = Indoors.First().RoomInfo;
                bool isRoomMatchAllOfIndoors = Indoors.Any(indoor => !ReferenceEquals(roomOfFirstIndoor, indoor.RoomInfo));
                if (isRoomMatchAllOfIndoors)
                {
                    LegacyModel.AddWarning(TWarningLevels.Warning, LocalizationTextId.AllPACiIndoorUnitMustShareTheSameRoom, false);
                }
            }
            return UpdateCommonAhuWarnings;
        }
        /// <summary>
        /// Looks up the allowed outdoor combinations for the first outdoor's division and warns
        /// when the sorted non-empty model names of none of them equal the system's sorted outdoor
        /// names. The warning lists every allowed combination. No catalogue combinations for the
        /// division means no warning.
        /// </summary>
        private Validator ValidateMf2HighCopOutdoorsCombination()
        {
            if (Outdoors.Count > 0)
            {
                TSOutdoorDivision currentDivision = TSApplication.Instance.TALVATOData.getOutdoorDivisionFromModel(Outdoors.First().ModelName);
                List<TSOUCombination> foundOutdoorCombinations = TSApplication.Instance.TALVATOData.OUCombinations.Cast<TSOUCombination>().Where(combination => combination.OUDivisionID == currentDivision.id).ToList();
                if (foundOutdoorCombinations.Any())
                {
                    IEnumerable<string> systemsOutdoorModelNames = Outdoors.Select(o => o.ModelName).OrderBy(m => m);
                    IEnumerable<TSOUCombination> query = foundOutdoorCombinations.Where(combination =>
                    {
                        IEnumerable<string> outdoorModelNames = combination.OUModel.Select(m => m).Where(m => !string.IsNullOrEmpty(m)).OrderBy(m => m);
                        return outdoorModelNames.SequenceEqual(systemsOutdoorModelNames);
                    });
                    if (!query.Any())
                    {
                        string message = TSApplication.Instance.translateString(LocalizationTextId.Mf2HighCopOutdoorSeriesCombinationInvalid);
                        string action = TSApplication.Instance.translateString(LocalizationTextId.PleaseHoverForDetails);
                        StringBuilder predefinedCombinationsBuilder = new StringBuilder();
                        predefinedCombinationsBuilder.AppendLine(TSApplication.Instance.translateString(LocalizationTextId.FollowingCombinationsAreAllowed));
                        foreach (TSOUCombination outdoorCombination in foundOutdoorCombinations)
                        {
                            string outdoors = string.Join(", ", outdoorCombination.OUModel.Select(m => m).Where(m => !string.IsNullOrEmpty(m)).ToArray());
                            predefinedCombinationsBuilder.AppendLine(outdoors);
                        }
                        LegacyModel.AddWarning(TWarningLevels.Warning, message, predefinedCombinationsBuilder.ToString(), action);
                    }
                }
            }
            return RestrictAhuWheAndOutdoorSeriesCompatibility;
        }
        /// <summary>
        /// For these series, any AHU or WHE indoor is warned as not allowed, provided the system
        /// has outdoors.
        /// </summary>
        private Validator RestrictAhuWheAndOutdoorSeriesCompatibility()
        {
            if (Outdoors.Count > 0)
            {
                if (HasAHUs())
                {
                    LegacyModel.AddWarning(TWarningLevels.Warning, LocalizationTextId.AhuDisallowedWithCurrentOutdoorSeries, false);
                }
                if (HasWhe())
                {
                    LegacyModel.AddWarning(TWarningLevels.Warning, LocalizationTextId.WheDisallowedWithCurrentOutdoorSeries, false);
                }
            }
            return UpdateCommonAhuWarnings;
        }
        /// <summary>
        /// For GHP systems with an extension and two pipes, the system is copied without its
        /// extension items, upsizing is cleared and the pipes are sized again on the copy. Each
        /// non-indoor pipe is matched to the current one by UniqueId. The first size difference
        /// above 3 sets isSizeWrongCase to false, which adds the warning. A copy without outdoors
        /// skips the comparison.
        /// </summary>
        private Validator ValidateFutureExtensionPossibility()
        {
            if (HasExtension() && !ThreePipe)
            {
                TSystem copy = TSApplication.Instance.CopySystem(LegacyModel, true, true);
                copy.ClearSystemExtensionItems(true);
                if (copy.OutdoorUnits.Count != 0)
                {
                    foreach (TPipe cPipe in copy.Pipes)
                    {
                        cPipe.liquidUpsized = false;
                        cPipe.suctionDischargeUpsized = false;
                    }
                    foreach (TBranchImageLocation cBranch in copy.Branches)
                    {
                        cBranch.systemUpsizeLiquid = false;
                        cBranch.systemUpsizeSuctionDischarge = false;
                    }
                    bool isSizeWrongCase = true;

                    // A separate SysUtils over the copy, so the resizing does not touch the
                    // current legacy system.
                    SysUtils sysUtils = new SysUtils(TSApplication.Instance, copy);
                    sysUtils.RecalculatePipeDiameters(true);

                    var copyPipes = copy.Pipes.OfType<TPipe>().Where(p => !p.indoorPipe).ToList();
                    var currentPipes = LegacyModel.Pipes.OfType<TPipe>().Where(p => !p.indoorPipe).ToList();
                    foreach (TPipe pipe in copyPipes)
                    {
                        var oldPipe = currentPipes.SingleOrDefault(p => p.UniqueId.Equals(pipe.UniqueId));
                        if (oldPipe != null && oldPipe.pipeSizeID != pipe.pipeSizeID)
                        {
                            int size = TPipe.GetMaximumSizeDifference(oldPipe, pipe, ThreePipe);
                            if (size > 3)
                            {
                                isSizeWrongCase = false;
                                break;
                            }
                        }
                    }
                    if (!isSizeWrongCase)
                    {
                        LegacyModel.AddWarning(TWarningLevels.Warning, LocalizationTextId.GHPFutureExtensionNotPossible, false);
                    }
                }
            }
            return CheckMaxIndoorCapacityIn3WaySystem;
        }
        /// <summary>
        /// In three-pipe systems every indoor with nominal cooling above 16 is warned, and one
        /// system warning is added.
        /// </summary>
        private Validator CheckMaxIndoorCapacityIn3WaySystem()
        {
            if (ThreePipe)
            {
                bool isIndoorCapacityError = false;
                foreach (IndoorModel indoorModel in Indoors)
                {
                    if (indoorModel.LegacyModel.NominalCooling > 16)
                    {
                        VrfWarnings.AddWarning(indoorModel, LocalizationTextId.IndoorCapacityShouldBeLowerThan16Kw);
                        isIndoorCapacityError = true;
                    }
                }
                if (isIndoorCapacityError)
                {
                    LegacyModel.AddWarning(TWarningLevels.Warning, LocalizationTextId.MaximumIndoorsCapacityLimitedTo16Kw, false);
                }
            }
            return ValidateDifferenceOfPrincipleIndoorsHeightAfterLastBranch;
        }
        /// <summary>
        /// For Principle systems, every branch with two or more indoors is checked; a spread of
        /// more than 4 between the highest and lowest indoor elevation warns all of that branch's
        /// indoors.
        /// </summary>
        private Validator ValidateDifferenceOfPrincipleIndoorsHeightAfterLastBranch()
        {
            if (SystemType == SystemType.Principle)
            {
                bool shouldShowWarning = false;
                IEnumerable<KeyValuePair<PipeBranchModel, List<IndoorModel>>> indoorPairsConnectedToBranch = GetAllLastBranch().Where(pair => pair.Value.Count >= 2);

                foreach (KeyValuePair<PipeBranchModel, List<IndoorModel>> indoorPairConnectedToBranch in indoorPairsConnectedToBranch)
                {
                    List<IndoorModel> indoorModels = indoorPairConnectedToBranch.Value;
                    if (SystemType == SystemType.Principle)
                    {
                        double minElevation = indoorModels.Min(indoor => indoor.Elevation);
                        double maxElevation = indoorModels.Max(indoor => indoor.Elevation);
                        double difference = maxElevation - minElevation;
                        if (difference > 4)
                        {
                            shouldShowWarning = true;
                            foreach (IndoorModel indoorModel in indoorModels)
                            {
                                VrfWarnings.AddWarning(indoorModel, LocalizationTextId.HeightDifferenceBetweenIndoorsAfterFinalBranchPrinciple);
                            }
                        }
                    }
                }
                if (shouldShowWarning)
                {
                    LegacyModel.AddWarning(TWarningLevels.Warning, LocalizationTextId.HeightDifferenceBetweenIndoorsAfterFinalBranchPrinciple, false);
                }
            }
            return ValidateDifferenceOfMountingIndoorsHeightAfterLastBranch;
        }

        /// <summary>
        /// Groups indoors by the branch that GetBranch returns and keeps only branches with at
        /// least two indoors; indoors with no branch are skipped.
        /// </summary>
        private IEnumerable<KeyValuePair<PipeBranchModel, List<IndoorModel>>> GetAllLastBranch()
        {
            Dictionary<PipeBranchModel, List<IndoorModel>> indoorsConnectedToBranch = new Dictionary<PipeBranchModel, List<IndoorModel>>();
            foreach (IndoorModel indoorModel in Indoors)
            {
                PipeBranchModel pipeBranchModel = indoorModel.GetBranch();
                if (pipeBranchModel != null)
                {
                    List<IndoorModel> indoors = indoorsConnectedToBranch.GetOrAdd(pipeBranchModel);
                    indoors.Add(indoorModel);
                }
            }
            return indoorsConnectedToBranch.Where(pair => pair.Value.Count >= 2);
        }

        /// <summary>
        /// For Mounting systems, each ordered pair of indoors under the same branch with an
        /// elevation difference over 4 is checked. The branch elevation is taken as the outer
        /// indoor's elevation minus its pipe's elevation. If the branch lies strictly between the
        /// two, a warning follows when the part below is less than twice the part above; otherwise
        /// the pair is warned anyway. For example, indoors at 0 and 6 with the branch at 3 give 3
        /// below and 3 above, so 3 &lt; 6 warns; with the branch at 2, 4 &lt; 4 fails and there is
        /// no warning.
        /// </summary>
        private Validator ValidateDifferenceOfMountingIndoorsHeightAfterLastBranch()
        {
            if (SystemType == SystemType.Mounting)
            {
                bool shouldShowWarning = false;
                IEnumerable<KeyValuePair<PipeBranchModel, List<IndoorModel>>> indoorsConnectedToBranch = GetAllLastBranch().Where(pair => pair.Value.Count >= 2);

                foreach (KeyValuePair<PipeBranchModel, List<IndoorModel>> indoorPairConnectedToBranch in indoorsConnectedToBranch)
                {
                    List<IndoorModel> indoorModels = indoorPairConnectedToBranch.Value;
                    foreach (IndoorModel indoorModel in indoorModels)
                    {
                        foreach (IndoorModel indoor in indoorModels)
                        {
                            if (!ReferenceEquals(indoorModel, indoor))
                            {
                                double minIndoorElevation = Math.Min(indoorModel.Elevation, indoor.Elevation);
                                double maxIndoorElevation = Math.Max(indoorModel.Elevation, indoor.Elevation);
                                double elevationDifference = maxIndoorElevation - minIndoorElevation;
                                if (elevationDifference > 4)
                                {
                                    IDirectedConnection<PipeModel, VrfItemModel> indoorPipeConnection = indoorModel.GetPipeConnection();
                                    double indoorBranchElevation = indoorModel.Elevation - indoorPipeConnection.Communication.Elevation;
                                    if (minIndoorElevation < indoorBranchElevation &&
                                        maxIndoorElevation > indoorBranchElevation)
                                    {
                                        double elevationTopDifference = indoorBranchElevation - minIndoorElevation;
                                        double elevationBottomDifference = maxIndoorElevation - indoorBranchElevation;
                                        if (elevationBottomDifference < elevationTopDifference * 2)
                                        {
                                            VrfWarnings.AddWarning(indoorModel, LocalizationTextId.HeightDifferenceBetweenUpperAndLowerUnitAfterFinalBranchOutOfRange);
                                            VrfWarnings.AddWarning(indoor, LocalizationTextId.HeightDifferenceBetweenUpperAndLowerUnitAfterFinalBranchOutOfRange);
                                            shouldShowWarning = true;
                                        }
                                    }
                                    else
                                    {
                                        VrfWarnings.AddWarning(indoorModel, LocalizationTextId.HeightDifferenceBetweenUpperAndLowerUnitAfterFinalBranchOutOfRange);
                                        VrfWarnings.AddWarning(indoor, LocalizationTextId.HeightDifferenceBetweenUpperAndLowerUnitAfterFinalBranchOutOfRange);
                                        shouldShowWarning = true;
                                    }
                                }
                            }
                        }
                    }
                }
                if (shouldShowWarning)
                {
                    LegacyModel.AddWarning(TWarningLevels.Warning, LocalizationTextId.HeightDifferenceBetweenUpperAndLowerUnitAfterFinalBranchOutOfRange, false);
                }
            }
            // Both height checks lead to the GHP AHU or WHE steps, which may end the chain.
            return GhpController;
        }
        
        //------- For Eco6N ------------
        private Validator Ecoi6NController()
        {
            Validator validator = null;
            if (HasAHUs())
            {
                validator = Ecoi6NAhu_CheckIndoorToOutdoorCombination;
            }
            else if (HasWhe())
            {
                validator = Ecoi6NWhe_CheckIndoorToOutdoorCombinationAndSingleOutdoor;
            }
            return validator;
        }
        private Validator Ecoi6NAhu_CheckIndoorToOutdoorCombination()
        {
            CheckIndoorsToOutdoorsCombination(enums.IndoorOutdoorCombinationSides.ECOiToAHU);
            return Ecoi6NAhu_CheckControlGroups;
        }
        /// <summary>
        /// Warns when every indoor is an AHU unit and they are not all in one control group.
        /// </summary>
        private Validator Ecoi6NAhu_CheckControlGroups()
        {
            if (Indoors.Count > 1)
            {
                if (Indoors.All(indoorModel => indoorModel.IsAhuUnit) && !IsAllAhuUnitsInOneGroup())
                {
                    LegacyModel.AddWarning(TWarningLevels.Warning, LocalizationTextId.AhuNotInSameControlGroup, false);
                }
            }
            return Ecoi6NAhu_CheckMixedOperation;
        }
        private Validator Ecoi6NAhu_CheckMixedOperation()
        {
            if (Indoors.Any(indoor => !indoor.IsAhuUnit))
            {
                LegacyModel.AddWarning(TWarningLevels.Warning, LocalizationTextId.MixedOperatioWithAhuInEcoiDisallowed, false);
            }
            return Ecoi6NAhu_CheckMultipleAhuUnits;
        }
        /// <summary>
        /// More than one AHU indoor adds a warning.
        /// </summary>
        private Validator Ecoi6NAhu_CheckMultipleAhuUnits()
        {
            int ahuCount = Indoors.Count(indoor => indoor.IsAhuUnit);
            if (ahuCount > 1)
            {
                LegacyModel.AddWarning(TWarningLevels.Warning, LocalizationTextId.CannotUseMultipleAhuUnits, false);
            }
            return UpdateCommonAhuWarnings;
        }
        /// <summary>
        /// Warns for more than one outdoor, then checks the catalogue combinations for WHE.
        /// </summary>
        private Validator Ecoi6NWhe_CheckIndoorToOutdoorCombinationAndSingleOutdoor()
        {
            if (Outdoors.Count > 1)
            {
                LegacyModel.AddWarning(TWarningLevels.Warning, LocalizationTextId.WheAllowedIn2WaySingleOutdoorSystem, false);
            }
            CheckIndoorsToOutdoorsCombination(enums.IndoorOutdoorCombinationSides.ECOiToWHE);
            return Ecoi6NWhe_CheckMixedOperation;
        }
        private Validator Ecoi6NWhe_CheckMixedOperation()
        {
            if (Indoors.Any(indoor => !indoor.IsWheUnit))
            {
                LegacyModel.AddWarning(TWarningLevels.Warning, LocalizationTextId.MixedOperatioWithWheInEcoiDisallowed, false);
            }
            return CheckWaterOutletTemperatures;
        }
        /// <summary>
        /// Warns when no catalogue combination with the same outdoor count matches the indoors, or
        /// when the first matching combination's outdoors differ from the system's.
        /// </summary>
        private void CheckIndoorsToOutdoorsCombination(enums.IndoorOutdoorCombinationSides combinationSides)
        {
            IndoorToOutdoorCombinations foundCombination;
            if (!IsValidIndoorsCombination(combinationSides, out foundCombination) ||
                !IsValidOutdoorsCombination(foundCombination))
            {
                AddWarningForIndoorsToOutdoorsCombinations(combinationSides);
            }
        }
        /// <summary>
        /// Compares sorted indoor names with each catalogue combination that has the same outdoor
        /// count and side, and returns the first match. AHU names are split on commas, trimmed and
        /// pooled, so "K1, K2" and "K3" become K1, K2, K3; WHE names are used whole. Any other side
        /// throws ArgumentException.
        /// </summary>
        private bool IsValidIndoorsCombination(enums.IndoorOutdoorCombinationSides combinationSides, out IndoorToOutdoorCombinations foundCombination)
        {
            bool isValid = false;
            foundCombination = null;
            IEnumerable<IndoorToOutdoorCombinations> combinations = TSApplication.Instance.TALVATOData.IndoorToOutdoorCombinations.Where(
                        c => c.OutdoorSideCombination.Count == Outdoors.Count && c.CombinationSides == combinationSides);
            IEnumerable<string> systemsIndoorModelNames;
            if (combinationSides == enums.IndoorOutdoorCombinationSides.ECOiToAHU)
            {
                systemsIndoorModelNames = Indoors.Where(i => i.IsAhuUnit).SelectMany(i =>
                {
                    string[] models = i.ModelName.Split(new[] { ',' });
                    return models.Select(m => m.Trim());
                }).OrderBy(m => m);
            }
            else if (combinationSides == enums.IndoorOutdoorCombinationSides.ECOiToWHE)
            {
                systemsIndoorModelNames = Indoors.Where(i => i.IsWheUnit).Select(i => i.ModelName).OrderBy(m => m);
            }
            else
            {
                throw new ArgumentException("Unacceptable parameter value", "combinationSides");
            }
            foreach (IndoorToOutdoorCombinations indoorOutdoorCombination in combinations)
            {
                isValid = indoorOutdoorCombination.IndoorSideCombination.OrderBy(m => m).SequenceEqual(systemsIndoorModelNames);
                if (isValid)
                {
                    foundCombination = indoorOutdoorCombination;
                    break;
                }
            }
            return isValid;
        }
        /// <summary>
        /// Lists every catalogue combination for the side, whatever its outdoor count, as outdoors
        /// followed by indoors; when the catalogue has none, no warning is added.
        /// </summary>
        private void AddWarningForIndoorsToOutdoorsCombinations(enums.IndoorOutdoorCombinationSides combinationSides)
        {
            IEnumerable<IndoorToOutdoorCombinations> combinations = TSApplication.Instance.TALVATOData.IndoorToOutdoorCombinations.Where(c => c.CombinationSides == combinationSides);
            if (combinations.Any())
            {
                StringBuilder predefinedCombinationsBuilder = new StringBuilder();
                predefinedCombinationsBuilder.AppendLine(TSApplication.Instance.translateString(LocalizationTextId.FollowingCombinationsAreAllowed));
                foreach (IndoorToOutdoorCombinations combination in combinations)
                {
                    string outdoors = string.Join(", ", combination.OutdoorSideCombination.ToArray());
                    string indoors = string.Join(", ", combination.IndoorSideCombination.ToArray());
                    predefinedCombinationsBuilder.AppendLine(string.Format("{0} - {1}", outdoors, indoors));
                }
                string message = TSApplication.Instance.translateString(combinationSides == enums.IndoorOutdoorCombinationSides.ECOiToAHU ? LocalizationTextId.FollowingOutdoorsCombinationDisallowedWhenAhu : LocalizationTextId.FollowingOutdoorsCombinationDisallowedWhenWhe);
                string action = TSApplication.Instance.translateString(LocalizationTextId.PleaseHoverForDetails);
                LegacyModel.AddWarning(TWarningLevels.Warning, message, predefinedCombinationsBuilder.ToString(), action);
            }
        }
        /// <summary>
        /// Without a matched combination the outdoors count as invalid; otherwise the sorted names
        /// must be equal, including duplicates.
        /// </summary>
        private bool IsValidOutdoorsCombination(IndoorToOutdoorCombinations foundCombination)
        {
            bool isValid = false;
            if (foundCombination != null)
            {
                IEnumerable<string> systemsOutdoorModelNames = Outdoors.Select(o => o.ModelName).OrderBy(m => m);
                isValid = foundCombination.OutdoorSideCombination.OrderBy(m => m).SequenceEqual(systemsOutdoorModelNames);
            }
            return isValid;
        }
        /// <summary>
        /// Adds one system warning for each common AHU warning id collected by the AHU
        /// calculations.
        /// </summary>
        private Validator UpdateCommonAhuWarnings()
        {
            var warningList = GetCommonAhuWarnings();
            //check common warnings
            if (warningList.Count > 0)
            {
                 foreach (string warningId in warningList)
                 {
                     LegacyModel.AddWarning(TWarningLevels.Warning, warningId, null, null);
                 }
            }
            return UpdateAhuKitsWarnings;
        }
        /// <summary>
        /// First drops the kit warnings of indoors that are no longer AHU units, then adds the
        /// remaining per-indoor kit warnings. A summary system warning is added only when there are
        /// no common AHU warnings, with different text for split and other systems.
        /// </summary>
        private Validator UpdateAhuKitsWarnings()
        {

            RemoveHangingAhuWarnings(_ahuCalculations.GetTotalAhuKitsWarnings());
            if (HasAhuKitsWarnings())
            {
                 foreach (KeyValuePair<IndoorModel, List<string>> indoorAhuWarningPair in _ahuCalculations.GetTotalAhuKitsWarnings())
                 {
                     foreach (string warningId in indoorAhuWarningPair.Value)
                     {
                         VrfWarnings.AddWarning(indoorAhuWarningPair.Key, warningId);
                     }
                 }
                if (GetCommonAhuWarnings().Count == 0)
                {
                    if (SplitSystem)
                    {
                        LegacyModel.AddWarning(TWarningLevels.Warning, LocalizationTextId.SomePACiAHUkitParametersIncorrect, false);
                    }
                    else
                    {
                        LegacyModel.AddWarning(TWarningLevels.Warning, LocalizationTextId.AhuCalculationsFailed, true);
                    }
                }
            }
            return CheckDefaultPowerParametersAreUsed;
        }
        /// <summary>
        /// For GHP, AHU checks take precedence, WHE systems go straight to the water temperature
        /// check, and a system with neither ends the chain.
        /// </summary>
        private Validator GhpController()
        {
            Validator validator = null;
            if (HasAHUs())
            {
                validator = GhpAhu_CheckCoolingCapacityInMixSystem;
            }
            else if (HasWhe())
            {
                validator = CheckWaterOutletTemperatures;
            }
            return validator;
        }
        /// <summary>
        /// Only systems that mix fresh-air AHUs with room-air indoors are checked; a room-air total
        /// of nominal cooling at or below 16 adds a warning.
        /// </summary>
        private Validator GhpAhu_CheckCoolingCapacityInMixSystem()
        {
            if (HasIndoorWithFreshAir() && HasIndoorWithRoomAir())
            {
                double total = Indoors.Where(IsIndoorWithRoomAir).Sum(indoorModel => indoorModel.LegacyModel.NominalCooling);
                if (total <= 16)
                {
                    LegacyModel.AddWarning(TWarningLevels.Warning, LocalizationTextId.TotalNominalCapicityLessThan16Kw, false);
                }
            }
            return GhpAhu_CheckMultipleAhuKitsInSingleAhuUnit;
        }
        private Validator GhpAhu_CheckMultipleAhuKitsInSingleAhuUnit()
        {
            if (Indoors.Any(indoor => indoor.IsAhuUnit && indoor.HasMultipleAhuKits))
                {
                LegacyModel.AddWarning(TWarningLevels.Warning, LocalizationTextId.CannotUseMultipleAhuKitsInAhuUnit, false);
            }
            return UpdateCommonAhuWarnings;
        }
        /// <summary>
        /// Warns each AHU indoor that uses default power parameters, and adds one system warning if
        /// any does.
        /// </summary>
        private Validator CheckDefaultPowerParametersAreUsed()
        {
            bool shouldShowWarning = false;
            foreach (IndoorModel indoorModel in Indoors.Where(indoorMdoel => indoorMdoel.IsAhuUnit))
            {
                if (indoorModel.UseDefaultPowerParameters)
                {
                    VrfWarnings.AddWarning(indoorModel, LocalizationTextId.DefaultPowerParametersAreUsed);
                    shouldShowWarning = true;
                }
            }
            if (shouldShowWarning)
            {
                LegacyModel.AddWarning(TWarningLevels.Warning, LocalizationTextId.DefaultPowerParametersAreUsed, false);
            }
            return CheckWaterOutletTemperatures;
        }
        /// <summary>
        /// Limits are read from ExtraData, and when there are none the check is skipped. A system
        /// warning is added if any WHE indoor is out of range, then each WHE indoor gets a cooling
        /// or heating warning for each temperature outside its limits.
        /// </summary>
        private Validator CheckWaterOutletTemperatures()
        {
            WaterOutletTemperatures data = ExtraData.GetParam<WaterOutletTemperatures>(this, SystemModelDataParams.WaterOutletTemperatures);
            if (data != null)
            {
                if (Indoors.Any(indoorModel => indoorModel.IsWheUnit && (IsValueNotInRange(indoorModel.CoolingWaterOutletTemperature, data.CoolingLowerLimit, data.CoolingUpperLimit) || IsValueNotInRange(indoorModel.HeatingWaterOutletTemperature, data.HeatingLowerLimit, data.HeatingUpperLimit))))
                {
                    LegacyModel.AddWarning(TWarningLevels.Warning, LocalizationTextId.WaterOutletTemperaturesIsOutOfRange, false);
                    foreach (IndoorModel indoorModel in Indoors.Where(indoor => indoor.IsWheUnit))
                    {
                        if (IsValueNotInRange(indoorModel.CoolingWaterOutletTemperature, data.CoolingLowerLimit, data.CoolingUpperLimit))
                        {
                            VrfWarnings.AddWarning(indoorModel, LocalizationTextId.CoolingWaterOutletTemperaturesIsOutOfRange);
                        }
                        if (IsValueNotInRange(indoorModel.HeatingWaterOutletTemperature, data.HeatingLowerLimit, data.HeatingUpperLimit))
                        {
                            VrfWarnings.AddWarning(indoorModel, LocalizationTextId.HeatingWaterOutletTemperaturesIsOutOfRange);
                        }
                    }
                }
            }
            return GhpAhuCheck2WaySingleOutdoorAndThreePipe;
        }
        /// <summary>
        /// Only GHP systems with AHUs are checked: more than one outdoor and a three-pipe layout
        /// each add a warning.
        /// </summary>
        private Validator GhpAhuCheck2WaySingleOutdoorAndThreePipe()
        {
            if (SystemModelExtensions.IsGhp(this) && HasAHUs())
            {
                if (Outdoors.Count > 1)
                {
                    LegacyModel.AddWarning(TWarningLevels.Warning, LocalizationTextId.AhuInGhpCanBeCombinedOnlyWith2WaySingleOutdoor, false);
                }
                if (ThreePipe)
                {
                    LegacyModel.AddWarning(TWarningLevels.Warning, LocalizationTextId.CannotUseAhuKitIn3PipeSystem, false);
                }
            }
            return GhpWheCheck2WaySingleOutdoorAndThreePipe;
        }
        /// <summary>
        /// The last step of every chain that reaches it; returning null ends
        /// PerformWarningsValidation.
        /// </summary>
        private Validator GhpWheCheck2WaySingleOutdoorAndThreePipe()
        {
            if (SystemModelExtensions.IsGhp(this) && HasWhe())
            {
                if (Outdoors.Count > 1)
                {
                    LegacyModel.AddWarning(TWarningLevels.Warning, LocalizationTextId.WheAllowedIn2WaySingleOutdoorSystem, false);
                }
                if (ThreePipe)
                {
                    LegacyModel.AddWarning(TWarningLevels.Warning, LocalizationTextId.CannotUseWheIn3PipeSystem, false);
                }
            }
            return null;
        }
        /// <summary>
        /// The warning applies when the limit density reaches the maximum; equality counts.
        /// </summary>
        private void TryAddLimitDensityWarning(TSystem system)
        {
            if (system.LimitDensity >= system.maxLimitDensity)
            {
                system.AddWarning(TWarningLevels.Critical, TSApplication.Instance.translator.getString(296), null, null);
            }
        }
        /// <summary>
        /// Only multi-unit systems with outdoors are checked. The message shows the ratio rounded
        /// to one decimal, so 132.46 appears as 132.5.
        /// </summary>
        private void TryAddCapacityRatioWarning(TSystem system)
        {
            if (!system.splitSystem && system.OutdoorUnits.Count > 0)
            {
                float minValue, maxValue;
                system.GetCapacityRatioLimits(out minValue, out maxValue);
                if (system.capacityRatio < minValue)
                {
                    system.AddWarning(TWarningLevels.Warning, string.Format(TSApplication.Instance.translator.getString(710), Math.Round(system.capacityRatio, 1), minValue), null, null);
                }
                if (system.capacityRatio > maxValue)
                {
                    system.AddWarning(TWarningLevels.Warning, string.Format(TSApplication.Instance.translator.getString(709), Math.Round(system.capacityRatio, 1), maxValue), null, null);
                }
            }
        }
        /// <summary>
        /// A maximum of 0 or less from ExtraData means no refrigerant limit is checked.
        /// </summary>
        private void TryAddAdditionalChargeWarning(TSystem system)
        {
            float value = ExtraData.GetParam<float>(system, TSystemDataParams.MaxAllowedRefrigerant);
            if ( value > 0f && system.AdditionalCharge > value)
            {
                system.AddWarning(TWarningLevels.Critical, TSApplication.Instance.translator.getString(324), null, null);
            }
        }
        /// <summary>
        /// Sums the catalogue HP of every outdoor, looks up the maximum indoor count for the
        /// division and that HP, and warns with the excess; for example 15 indoors against a
        /// maximum of 12 reports 3.
        /// </summary>
        private void TryAddIUCountWarning(TSystem system)
        {
            if (!system.splitSystem && system.OutdoorUnits.Count > 0)
            {
                float systemHP = 0;
                for (int i = 0; i < system.OutdoorUnits.Count; i++)
                {
                    TOutdoor outdoor = (TOutdoor)system.OutdoorUnits[i];
                    systemHP += TSApplication.Instance.TALVATOData.getOutdoorHP(outdoor.Model);
                }
                int totalIUAllowedForThatdivision = TSApplication.Instance.TALVATOData.GetMaxIDUForDivisionAndHP(system.getOutdoorDivision(TSApplication.Instance.TALVATOData), systemHP);
                if (system.countIDUinSystem() > totalIUAllowedForThatdivision)
                {
                    system.AddWarning(TWarningLevels.Critical, string.Format("{0} {1} {2}", TSApplication.Instance.translator.getString(325), system.countIDUinSystem() - totalIUAllowedForThatdivision, TSApplication.Instance.translator.getString(326)), null, null);
                }
            }
        }
        /// <summary>
        /// Checks only extension ball valves that are not themselves extensions and have an
        /// outgoing pipe; a length above the maximum from ExtraData warns the valve and the system.
        /// </summary>
        private void TryAddExtensionBallValveWarning()
        {
            float maxPipeLength = ExtraData.GetParam<float>(LegacyModel, TSystemDataParams.MaxPipeLengthToExtensionBallValve);
            foreach (ExtensionBallValveModel extensionBallValveModel in ExtensionBallValves)
            {
                PipeModel outgoingPipe = extensionBallValveModel.GetOutgoingPipe();
                if (outgoingPipe != null && !extensionBallValveModel.IsExtension())
                {
                    double length = GetPipeLength(outgoingPipe);
                    if (length > maxPipeLength)
                    {
                        VrfWarnings.AddWarning(extensionBallValveModel, LocalizationTextId.DistanceBetweenDistributionPointAndExtensionBallValveShouldBeLessThen);
                        LegacyModel.AddWarning(TWarningLevels.Warning, LocalizationTextId.DistanceBetweenDistributionPointAndExtensionBallValveShouldBeLessThen, true);
                    }
                }
            }
        }
        /// <summary>
        /// Rounds the pipe's own length to two decimals, unless a connector sits at its start
        /// (checked first) or end. In that case the result is the unrounded sum of all pipes on
        /// that connector plus its absolute elevation.
        /// </summary>
        private static double GetPipeLength(PipeModel outgoingPipe)
        {
            double total = Math.Round(outgoingPipe.Length, 2);
            CommunicationConnector startCommunicationConnector = outgoingPipe.StartPointConnectedItem as CommunicationConnector;
            if (startCommunicationConnector != null)
            {
                total = GetPipeLengthWithCommunicationConnector(startCommunicationConnector);
            }
            else
            {
                CommunicationConnector endCommunicationConnector = outgoingPipe.EndPointConnectedItem as CommunicationConnector;
                if (endCommunicationConnector != null)
                {
                    total = GetPipeLengthWithCommunicationConnector(endCommunicationConnector);
                }
            }
            return total;
        }
        private static double GetPipeLengthWithCommunicationConnector(CommunicationConnector communicationConnector)
        {
            IEnumerable<IConnection<PipeModel, VrfItemModel>> connections = communicationConnector.GetConnections<PipeModel>();
            return connections.Sum(connection => connection.Communication.Length) + Math.Abs(communicationConnector.Elevation);
        }
        private bool HasIndoorWithFreshAir()
        {
            return Indoors.Any(indoor => indoor.IsAhuUnit && indoor.UseFreshAir);
        }
        private bool HasIndoorWithRoomAir()
        {
            return Indoors.Any(IsIndoorWithRoomAir);
        }
        /// <summary>
        /// True for every non-AHU indoor and for AHU indoors that do not use fresh air.
        /// </summary>
        private static bool IsIndoorWithRoomAir(IndoorModel indoor)
        {
            return indoor.IsAhuUnit && !indoor.UseFreshAir || !indoor.IsAhuUnit;
        }
        /// <summary>
        /// Both bounds are inside the range; only values strictly outside it count.
        /// </summary>
        private static bool IsValueNotInRange(double value, double min, double max)
        {
            return value < min || value > max;
        }
        /// <summary>
        /// Uses the group of the first grouped AHU; every AHU indoor must have that same group
        /// object. No grouped AHU gives false.
        /// </summary>
        private bool IsAllAhuUnitsInOneGroup()
        {
            IndoorModel firstAhuUnit = Indoors.FirstOrDefault(indoorModel => indoorModel.IsAhuUnit && indoorModel.HasGroup);
            if (firstAhuUnit != null)
            {
                WireGroupModel group = firstAhuUnit.WireGroup;
                return Indoors.Where(indoorModel => indoorModel.IsAhuUnit).All(indoorModel => ReferenceEquals(indoorModel.WireGroup, group));
            }
            return false;
        }
        private void RemoveHangingAhuWarnings(Dictionary<IndoorModel, List<string>> ahuWarnings)
        {
            // The indoors are collected into a list first, so the removals happen after the
            // dictionary has been read.
            List<IndoorModel> indoorModelsToDelete = ahuWarnings.Where(indoorModel => !indoorModel.Key.IsAhuUnit).Select(i => i.Key).ToList();
            foreach (IndoorModel indoorModel in indoorModelsToDelete)
            {
                _ahuCalculations.RemoveAhuKitWarnings(indoorModel);
            }

        }
        /// <summary>
        /// Only GHP systems with at least one AHU and at least one non-AHU indoor count as mixed;
        /// SetBigDrForAhu depends on it.
        /// </summary>
        internal bool IsMixedOperationSystem
        {
            get
            {
                if (SystemModelExtensions.IsGhp(this))
                {
                    return Indoors.Any(indoorModel => indoorModel.IsAhuUnit) && Indoors.Any(indoorModel => !indoorModel.IsAhuUnit);
                }
                return false;
            }
        }
        internal AhuCalculations AhuCalculations { get { return _ahuCalculations; } }
        /// <summary>
        /// AHU capacities come first, then the kit branches, which need each AHU's nominal cooling,
        /// and then the WHE nominals.
        /// </summary>
        internal void PerformAhuWheCalculations()
        {
            PerformAhuCalculations(null, ProgressListener);
            CalculateAhuKitsInternalBranches(Indoors);
            RecalculateWheNominalValues();
        }
        /// <summary>
        /// For each AHU with a known nominal cooling and more than one comma-separated kit model,
        /// chooses the internal branches and stores them grouped by branch model with a count. The
        /// list is cleared first for every indoor, and the change event is raised for every indoor
        /// even when nothing was added.
        /// </summary>
        private void CalculateAhuKitsInternalBranches(IEnumerable<IndoorModel> indoors)
        {
            foreach (IndoorModel indoorModel in indoors)
            {
                indoorModel.AhuKitsInternalBranches.Clear();
                if (indoorModel.IsAhuUnit && !double.IsNaN(indoorModel.NominalCooling))
                {

                    string[] models = indoorModel.ModelName.Split(new[] { ',' });
                    List<string> ahuKitsModels = models.Select(model => model.Trim()).ToList();
                    if (ahuKitsModels.Count > 1)
                    {
                        List<PipeBranchModel> resultKitBranches = GetAhuKitsBranches(ahuKitsModels, Convert.ToSingle(indoorModel.NominalCooling));
                        if (resultKitBranches.Count > 0)
                        {
                            indoorModel.AhuKitsInternalBranches = resultKitBranches.GroupBy
                                                            (m => m.ModelName)
                                                            .Select(
                                                                group =>
                                                                new TBranchGroup
                                                                {
                                                                    model = group.Key,
                                                                    qty = group.Count(),
                                                                    branchModelID =
                                                                        group.First().LegacyModel.branchModelID
                                                                })
                                                                .ToList();
                        }
                    }
                }
                //to raise event, cause of collection refferences
                indoorModel.RaiseAhuKitsInternalBranchesChanged();
            }
        }
        /// <summary>
        /// Two kits share a single branch sized for the full capacity. Otherwise only the first
        /// three kits are used, with capacity split by scale, where a name containing 280 counts 1
        /// and any other counts 2. For example, X280, Y and Z280 give 4 scales; a capacity of 40
        /// gives a branch for 10 and a branch for 30.
        /// </summary>
        private List<PipeBranchModel> GetAhuKitsBranches(List<string> ahuKitsModels, float capacity)
        {
            List<PipeBranchModel> pipeBranchModels = new List<PipeBranchModel>();
            if (ahuKitsModels.Count == 2)
            {
                PipeBranchModel model = GetBranchModel(capacity);
                pipeBranchModels.Add(model);
            }
            else
            {
                int scales = GetScales(ahuKitsModels);
                float capacityInScaleParting = capacity / scales;
                float downstreamcapacity = capacityInScaleParting * GetScales(new List<string>() { ahuKitsModels[0] });
                PipeBranchModel pipeBranchModel = GetBranchModel(downstreamcapacity);
                pipeBranchModels.Add(pipeBranchModel);
                downstreamcapacity = capacityInScaleParting * GetScales(new List<string>() { ahuKitsModels[1], ahuKitsModels[2] });
                pipeBranchModel = GetBranchModel(downstreamcapacity);
                pipeBranchModels.Add(pipeBranchModel);
            }
            return pipeBranchModels;
        }
        private int GetScales(IEnumerable<string> ahuKitsModels)
        {
            return ahuKitsModels.Sum(m => m.Contains("280") ? 1 : 2);
        }
        /// <summary>
        /// The branch is chosen by capacity and the system's division branch type. The new
        /// PipeBranchModel is not added to the system; it only carries the branch model id.
        /// </summary>
        private PipeBranchModel GetBranchModel(double downstreamCapacity)
        {
            int divisionId = TSApplication.Instance.TALVATOData.getOutdoorDivisionBranchTypeID(LegacyModel);
            int branchModelId = TSApplication.Instance.TALVATOData.getBranch(downstreamCapacity, divisionId, false, false, false);
            return new PipeBranchModel(new TBranchImageLocation() { branchModelID = branchModelId });
        }
        /// <summary>
        /// With null, every AHU indoor is calculated; otherwise only the given one. Warnings and
        /// capacities are cleared first even when the system type allows no AHU calculation, so
        /// stale values never remain.
        /// </summary>
        public void PerformAhuCalculations(IndoorModel indoorModel, IProgressListener progressListener = null)
        {
            ClearAllWarnings(indoorModel);
            if (IsAllowedSystemForAhuCalculation())
            {
                if (indoorModel != null)
                {
                    _ahuCalculations.ValidateAndCalculateAllIndoorModelCapacities(indoorModel);
                }
                else
                {
                    foreach (IndoorModel i in Indoors.Where(indoor => indoor.IsAhuUnit))
                    {
                        _ahuCalculations.ValidateAndCalculateAllIndoorModelCapacities(i);
                    }
                }
            }
        }
        public void RecalculateWheNominalValues()
        {
            foreach (IndoorModel indoorModel in Indoors.Where(indoor => indoor.IsWheUnit))
            {
                CalculateWheNominals(indoorModel);
            }
        }
        /// <summary>
        /// Capacities are reset first, and three-pipe systems keep them reset. Otherwise the
        /// variations are looked up by the first outdoor's HP (0 without outdoors), then one entry
        /// is chosen by system type and indoor model; SingleOrDefault throws if the catalogue has
        /// several.
        /// </summary>
        public void CalculateWheNominals(IndoorModel indoorModel)
        {
            indoorModel.ResetWheCapacities();
            if (!ThreePipe)
            {
                OutdoorModel firstOutdoor = Outdoors.FirstOrDefault();
                double outdoorHp = firstOutdoor != null ? firstOutdoor.Data.HP : 0;
                Dictionary<double, List<CapacityVariation>> capacityVariation = TSApplication.Instance.TALVATOData.CapacityVariations;
                List<CapacityVariation> variationsList;
                if (capacityVariation.TryGetValue(outdoorHp, out variationsList))
                {
                    CapacityVariation variation = variationsList.SingleOrDefault(v => v.SystemType == GetSystemType() && v.IndoorModel == indoorModel.ModelName);
                    if (variation != null)
                    {
                        indoorModel.WheNominalCooling = variation.CoolingCapacity;
                        indoorModel.WheNominalHeating = variation.HeatingCapacity;
                    }
                }
            }
        }
        private bool HasAhuKitsWarnings()
        {
            return _ahuCalculations.HasAhuKitsWarnings();
        }
        private List<string> GetCommonAhuWarnings()
        {
            return _ahuCalculations.GetTotalCommonAhuWarnings();
        }
        /// <summary>
        /// Returns false when the AHU calculations hold no kit warnings for the indoor.
        /// </summary>
        public bool TryGetAhuWarningsForModel(IndoorModel indoorModel, out List<string> modelWarnings)
        {
            Dictionary<IndoorModel, List<string>> warnings = _ahuCalculations.GetTotalAhuKitsWarnings();
            return warnings.TryGetValue(indoorModel, out modelWarnings);
        }
        /// <summary>
        /// True when no default rating conditions are configured or when the given conditions
        /// differ from them under TDesignConditions' != operator.
        /// </summary>
        public bool IsTemeperaturesSpecificForCalculations(TDesignConditions inputDesignConditions)
        {
            TDesignConditions ratingConditions = ExtraData.GetParam<TDesignConditions>(SimpleDataParams.DefaultDesignConditions);
            return ratingConditions == null || ratingConditions != inputDesignConditions;
        }
        public bool HasWhe()
        {
            return LegacyModel.HasWhe();
        }
        public bool HasAHUs()
        {
            return LegacyModel.HasAhus();
        }
        public void RemoveAhuKitWarnings(IndoorModel indoorModel)
        {
            _ahuCalculations.RemoveAhuKitWarnings(indoorModel);
        }
        /// <summary>
        /// The system's models that list their parts as composite equipment, each once.
        /// </summary>
        public IEnumerable<ICompositeEquipmentItem> GetCompositeEquipmentItems
        {
            // Distinct removes the branch list registered under three types, so each branch is
            // returned once.
            get { return _modelTypes.Values.Distinct().SelectMany(models => models.OfType<ICompositeEquipmentItem>()); }
        }
        public IEnumerable<OutdoorModel> GetOutdoorsBeforeExtension()
        {
            return Outdoors.Where(outdoorModel => !outdoorModel.IsExtension());
        }
        /// <summary>
        /// With false, only outdoors that are not extensions are summed; with true, all outdoors.
        /// </summary>
        public float GetOutdoorsHP(bool forAfterExtension)
        {
            if (!forAfterExtension)
            {
                return GetOutdoorsBeforeExtension().Sum(outdoorModel => outdoorModel.Data.HP);
            }
            else
            {
                return Outdoors.Sum(outdoorModel => outdoorModel.Data.HP);
            }
        }
        /// <summary>
        /// &amp;&amp; binds tighter than ||, so this reads Ecoi6N, or Split, or GHP with two pipes;
        /// a three-pipe Ecoi6N or Split system is still allowed.
        /// </summary>
        private bool IsAllowedSystemForAhuCalculation()
        {
            return SystemModelExtensions.IsEcoi6N(this) || SystemModelExtensions.IsSplit(this) || SystemModelExtensions.IsGhp(this) && !ThreePipe;
        }
        private void PerformAdditionalActionsOnRemoveModel<T>(T model)
        {
            IndoorModel indoorModel = model as IndoorModel;
            if (indoorModel != null)
            {
               _ahuCalculations.RemoveAhuKitWarnings(indoorModel);
            }
        }
        /// <summary>
        /// Calculates only indoors flagged to calculate on add; AHU units take precedence over WHE
        /// units.
        /// </summary>
        private void PerformAdditionalActionsOnAddModel<T>(T model)
        {
            IndoorModel indoorModel = model as IndoorModel;
            if (indoorModel != null && indoorModel.IsCalculateOnAddRemove)
            {
                if (indoorModel.IsAhuUnit)
                {
                    PerformAhuCalculations(indoorModel, ProgressListener);
                }
                else if (indoorModel.IsWheUnit)
                {
                    CalculateWheNominals(indoorModel);
                }
            }
        }
        /// <summary>
        /// With null, every AHU indoor is reset; the common AHU warnings are removed in both cases.
        /// </summary>
        private void ClearAllWarnings(IndoorModel indoorModel)
        {
            if (indoorModel != null)
            {
                _ahuCalculations.RemoveAhuKitWarnings(indoorModel);
                indoorModel.ResetAhuCapacities();
            }
            else
            {
                foreach (IndoorModel i in Indoors.Where(indoor => indoor.IsAhuUnit))
                {
                    _ahuCalculations.RemoveAhuKitWarnings(i);
                    i.ResetAhuCapacities();
                }
            }
            _ahuCalculations.RemoveAhuCommonWarnings();
        }
        /// <summary>
        /// Resolved from the ServiceLocator on every access rather than cached.
        /// </summary>
        private IProgressListener ProgressListener
        {
            get { return ServiceLocator.GetService<IProgressListener>();
            }
        }
    }
}
