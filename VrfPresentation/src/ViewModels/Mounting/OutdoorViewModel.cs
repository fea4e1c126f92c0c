/*
 * Presents an OutdoorModel on the mounting plan. Capacity and the installation and maintenance
 * rectangles come from the model on each read. The snow protection hood set id lives only in this
 * view model. Clone builds a copy on a cloned model and carries over the place, floor, height,
 * hood set id and rotation.
 */
using System;
using Vrf.Core;

namespace Vrf.Presentation.ViewModels.Mounting
{
    /// <summary>
    /// An outdoor unit on the mounting plan.
    /// </summary>
    public sealed class OutdoorViewModel : UnitViewModel, IOutdoorViewModel
    {
        /// <summary>
        /// Not stored in the model, so Clone has to copy it by hand.
        /// </summary>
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
                // Notifies only on a real change.
                if (_snowProtectionHoodSetId != value)
                {
                    _snowProtectionHoodSetId = value;
                    NotifyPropertyChanged("SnowProtectionHoodSetId");
                }
            }
        }

        public override double Capacity
        {
            // Capacity is taken to be the model's cooling value.
            get { return Model.Cooling; }
        }

        public override Rectangle? InstallationSpace
        {
            // Null whenever the model's Data is null, so callers must check before using the
            // rectangle.
            get { return Model.Data != null ? Model.Data.InstallationSpace : null; }
        }

        public override Rectangle? MaintenanceArea
        {
            get { return Model.Data != null ? Model.Data.MaintenanceArea : null; }
        }

        public IOutdoorViewModel Clone()
        {
            // Location, floor and height go through their property setters on the new view model.
            // The hood set id is copied because the cloned model does not hold it.
            var clone = new OutdoorViewModel(Model.Clone())
            {
                Location = Location,
                Floor = Floor,
                ElevationAboveFloor = ElevationAboveFloor,
                SnowProtectionHoodSetId = SnowProtectionHoodSetId
            };
            // Rotation is applied through Rotate after the object initializer has run, rather than
            // by setting a property.
            clone.Rotate(Rotation);
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
