/*
 * Wraps a TSolenoid valve kit for the VRF model, passing most properties through to it and looking
 * up model names in the application's catalogue data. It also keeps its own map from pipe
 * connections to numbered slots of the kit, which GetSlotNo and IsSlotFreeForIndoorSidePipe query.
 * Setting SvkModelId can raise ModelChanged, and the connections count as valid with one or two
 * pipes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanriDor;

namespace Vrf.Core
{
    public sealed class SolenoidModel : VrfItemModel, ILegacyModel<TSolenoid>
    {
        private readonly TSolenoid _legacyModel;
        /// <summary>
        /// Keyed by connection object; each value records this kit's TSolenoid and one slot number,
        /// so a connection holds at most one slot.
        /// </summary>
        private readonly Dictionary<IConnection<VrfCommunicationModel, VrfItemModel>, SolenoidSlotModel> _connectionsToSlots =
            new Dictionary<IConnection<VrfCommunicationModel, VrfItemModel>, SolenoidSlotModel>();

        public SolenoidModel() : this(new TSolenoid())
        {
        }

        /// <summary>
        /// The id goes straight into the TSolenoid and bypasses SvkModelId, so no ModelChanged is
        /// raised during construction.
        /// </summary>
        public SolenoidModel(int modelId) : this(new TSolenoid { SVKModelID = modelId })
        {
        }

        public SolenoidModel(TSolenoid legacyModel)
        {
            _legacyModel = legacyModel;
        }

        public TSolenoid LegacyModel
        {
            get { return _legacyModel; }
        }

        public string ModelName
        {
            get { return TSApplication.Instance.TALVATOData.getSVKModel(LegacyModel); }
        }

        public string UpstreamDoubleBranchModel
        {
            get { return TSApplication.Instance.TALVATOData.getBranchModelFromID(LegacyModel.upstreamDoubleBranchModelID); }
        }

        public string DownstreamDoubleBranchModel
        {
            get { return TSApplication.Instance.TALVATOData.getBranchModelFromID(LegacyModel.downstreamDoubleBranchModelID); }
        }

        public override ExtensionFlags ExtensionFlags
        {
            get { return LegacyModel.ExtensionFlags; }
            set
            {
                // Written to both the legacy object and the base class, so both report the same
                // flags.
                LegacyModel.ExtensionFlags = value;
                base.ExtensionFlags = value;
            }
        }

        /// <summary>A solenoid with a catalogue SVK model shows its diagram when hovered.</summary>
        public bool HasToolTip
        {
            get { return DataObject != null; }
        }

        public bool DoubleSvk
        {
            get { return LegacyModel.doubleSVK; }
            set { LegacyModel.doubleSVK = value; }
        }

        /// <summary>
        /// The branches a double valve kit is fitted with, one line per model: its upstream and
        /// downstream double branch, counted together when both are of one model. A single kit
        /// has none.
        /// </summary>
        public IEnumerable<EquipmentInfo> GetMergedBranchEquipmentItems()
        {
            if (!DoubleSvk)
                return Enumerable.Empty<EquipmentInfo>();
            var data = TSApplication.Instance.TALVATOData;
            // For example, if both ids resolve to model A the result is one entry A×2; if they
            // resolve to A and B it is A×1 and B×1; an id that resolves to null or empty is
            // skipped.
            return new[] { LegacyModel.upstreamDoubleBranchModelID, LegacyModel.downstreamDoubleBranchModelID }
                .Select(data.getBranchModelFromID)
                .Where(model => !string.IsNullOrEmpty(model))
                .GroupBy(model => model)
                .Select(group => new EquipmentInfo { Model = group.Key, Quantity = group.Count() })
                .ToList();
        }

        /// <summary>Raised when the SVK model changes to a catalogue kit; its slot count and size follow the kit (a cleared model, -1, has none to follow).</summary>
        public event EventHandler ModelChanged;

        public int SvkModelId
        {
            get { return LegacyModel.SVKModelID; }
            set
            {
                LegacyModel.SVKModelID = value;
                var handler = ModelChanged;
                // The id is stored before handlers run, so they read the new value; when
                // DataObject is null the event is not raised.
                if (handler != null && DataObject != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }

        public int ModelId
        {
            get { return SvkModelId; }
            set { SvkModelId = value; }
        }

        public TSSVK DataObject
        {
            get { return LegacyModel.DataObject; }
        }

        public SvkVersion Version
        {
            get { return LegacyModel.Version; }
            set { LegacyModel.Version = value; }
        }

        public IEnumerable<PipeModel> IndoorSidePipes
        {
            get { return this.GetIndoorSidePipes(); }
        }

        public void MapConnectionToSlot(IConnection<VrfCommunicationModel, VrfItemModel> connection, int slotNo)
        {
            // Mapping the same connection again replaces its earlier slot.
            _connectionsToSlots[connection] = new SolenoidSlotModel { TSolenoid = LegacyModel, SlotNo = slotNo };
        }

        public void RemoveFromConnectionToSlotMapping(IConnection<VrfCommunicationModel, VrfItemModel> connection)
        {
            _connectionsToSlots.Remove(connection);
        }

        public IEnumerable<KeyValuePair<IConnection<VrfCommunicationModel, VrfItemModel>, SolenoidSlotModel>> EnumerateConnectionsToSlotsMapping()
        {
            // Returns the dictionary itself, so calling Map or Remove while a caller enumerates it
            // throws InvalidOperationException.
            return _connectionsToSlots;
        }

        /// <summary>
        /// Slot 0 for a pipe that is not mapped.
        /// </summary>
        public int GetSlotNo(PipeModel pipe)
        {
            // Each connection's Communication is compared with the pipe; with no match,
            // FirstOrDefault gives int's default of 0, the same result as a pipe mapped to slot 0.
            return _connectionsToSlots.Where(pair => pair.Key.Communication == pipe).Select(pair => pair.Value.SlotNo).FirstOrDefault();
        }

        public bool IsSlotFreeForIndoorSidePipe(int slotNo)
        {
            // For example, indoor-side pipes in slots 1 and 3 leave slot 2 free and slot 3 taken;
            // an unmapped pipe counts as slot 0, and with no indoor-side pipes every slot is free.
            return IndoorSidePipes.All(pipe => GetSlotNo(pipe) != slotNo);
        }

        protected override int MaxPipeConnections
        {
            get
            {
                return 2;
            }
        }

        public override bool ConnectionsAreValid()
        {
            // Zero pipes, or more than two, is invalid; two matches MaxPipeConnections.
            var connectionsCount = this.GetConnections<PipeModel>().Count();
            return connectionsCount == 1 || connectionsCount == 2;
        }
    }
}
