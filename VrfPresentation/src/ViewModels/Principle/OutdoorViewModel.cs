using System;
using Vrf.Core;

namespace Vrf.Presentation.ViewModels.Principle
{
    /// <summary>
    /// An outdoor unit on the principle diagram; its control wires end on its wire connection
    /// label, whose terminals depend on the unit's series.
    /// </summary>
    public sealed class OutdoorViewModel : UnitViewModel, IOutdoorViewModel
    {
        private int _snowProtectionHoodSetId;

        public OutdoorViewModel()
            : this(new OutdoorModel())
        {
        }

        public OutdoorViewModel(OutdoorModel model)
            : base(model)
        {
        }

        public new OutdoorModel Model
        {
            get { return (OutdoorModel)base.Model; }
        }

        public int SnowProtectionHoodSetId
        {
            get { return _snowProtectionHoodSetId; }
            set
            {
                if (_snowProtectionHoodSetId != value)
                {
                    _snowProtectionHoodSetId = value;
                    NotifyPropertyChanged("SnowProtectionHoodSetId");
                }
            }
        }

        /// <summary>
        /// Takes a fresh copy of the label that fits the unit's model; call it after the model
        /// changes.
        /// </summary>
        public override void RefreshConnections()
        {
            WireConnection = Model.GetParam<WireConnection>(OutdoorModelDataParams.OutdoorUnitWireConnections).Clone();
        }

        public IOutdoorViewModel Clone()
        {
            var clone = new OutdoorViewModel(Model.Clone())
            {
                Location = Location,
                Floor = Floor,
                ElevationAboveFloor = ElevationAboveFloor,
                SnowProtectionHoodSetId = SnowProtectionHoodSetId
            };
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
