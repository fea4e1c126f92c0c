/*
 * Wraps a TOutdoor legacy record as an outdoor unit of the model, and most properties read or
 * write the record's fields directly. The wrapper's only own field is that reference. Size and
 * pipe connection point come from the catalogue data object when it gives a non-zero value, and
 * otherwise from the base class. Catalogue lookups through TSApplication.Instance.TALVATOData give
 * the phase flag, the thumbnail and the equipment division name. Cloning copies the legacy record
 * and wraps the copy.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using LanriDor;

namespace Vrf.Core
{
    public sealed class OutdoorModel : VrfUnitModel, ICloneable<OutdoorModel>, System.ICloneable, ILegacyModel<TOutdoor>, ICompositeEquipmentItem
    {
        private readonly TOutdoor _legacyModel;

        /// <summary>
        /// Wraps a new default TOutdoor.
        /// </summary>
        public OutdoorModel() : this(new TOutdoor()) { }
        public OutdoorModel(TOutdoor legacyModel)
        {
            _legacyModel = legacyModel;
        }

        public override double Elevation 
        { 
            get { return LegacyModel.elevation; }
            // Stored as float, so a double assigned here loses any precision beyond float.
            set { LegacyModel.elevation = (float)value; }
        }

        public override double Width
        {
            get
            {
                var width = Data.UnitWidth;
                // A missing or zero UnitWidth means the catalogue gives no width, so base.Width is
                // used. For example, 0.0 falls back to the base value, while 1.2 returns 1.2.
                if (width.HasValue && width.Value != 0.0f)
                    return width.Value;

                return base.Width;
            }
        }

        public override double Depth
        {
            get
            {
                var depth = Data.UnitDepth;
                if (depth.HasValue && depth.Value != 0.0f)
                    return depth.Value;

                return base.Depth;
            }

        }

        public override double ConnectionX
        {
            get 
            {
                float? connectionX = Data.PipeConnectionX;
                // The same rule holds for both connection coordinates: a null or zero catalogue
                // value falls back to the base class.
                if (connectionX.HasValue && connectionX.Value != 0.0f)
                    return connectionX.Value;

                return base.ConnectionX;
            }

            
        }
        public override double ConnectionY
        {
            get
            {
                float? connectionY = Data.PipeConnectionY;
                if (connectionY.HasValue && connectionY.Value != 0.0f)
                    return connectionY.Value;

                return base.ConnectionY;
            }
        }

        public override string ModelName
        {
            get { return LegacyModel.Model; }
            set { LegacyModel.Model = value; }
        }

        /// <summary>Whether the catalogue gives the model a three-phase power supply.</summary>
        public bool Is3Phase
        {
            // Looked up again on every read, not cached.
            get { return TSApplication.Instance.TALVATOData.isOutdoor3Phase(null, ModelName); }
        }

        public double Cooling
        {
            get { return Data.nominalCooling50; }
        }

        public double Heating
        {
            get { return Data.nominalHeating50; }
        }

        public override ExtensionFlags ExtensionFlags
        {
            get { return LegacyModel.ExtensionFlags; }
            set
            {
                // Written to both the legacy record and the base class so they agree. The getter
                // reads only the legacy value.
                LegacyModel.ExtensionFlags = value;
                base.ExtensionFlags = value;
            }
        }

        public Bitmap Image
        {
            get
            {
                // The thumbnail is built on the first read and cached in the legacy record.
                // Setting null makes the next read build it again.
                if (ReferenceEquals(LegacyModel.OutdoorImage, null))
                    LegacyModel.OutdoorImage = TImages.GetOudoorImageThumbnail(0.0f, TSApplication.Instance.TALVATOData, false, ModelName);

                return LegacyModel.OutdoorImage;
            }
            set
            {
                LegacyModel.OutdoorImage = value;
            }
        }

        public TSOutdoor Data
        {
            // Width, Depth, ConnectionX, ConnectionY, Cooling and Heating all read this object.
            get { return LegacyModel.OutdoorDataObject; }
        }

        public float CorrectedCooling
        {
            get { return LegacyModel.CorrectedCooling; }
            set { LegacyModel.CorrectedCooling = value; }
        }

        public float CorrectedHeating
        {
            get { return LegacyModel.CorrectedHeating; }
            set { LegacyModel.CorrectedHeating = value; }
        }

        public float DistributedCooling
        {
            get { return LegacyModel.DistributedCooling; }
            set { LegacyModel.DistributedCooling = value; }
        }

        public float DistributedHeating
        {
            get { return LegacyModel.DistributedHeating; }
            set { LegacyModel.DistributedHeating = value; }
        }

        public TOutdoor LegacyModel
        {
            get { return _legacyModel; }
        }

        public bool IsCalculateOnAddRemove
        {
            get { return LegacyModel.IsCalculateOnAddRemove; }
            set { LegacyModel.IsCalculateOnAddRemove = value; }
        }

        public OutdoorModel Clone()
        {
            // Only what TOutdoor.Clone copies carries over. Nothing else from this wrapper is
            // passed to the new one.
            return new OutdoorModel((TOutdoor)this.LegacyModel.Clone());
        }

        object System.ICloneable.Clone()
        {
            // The non-generic ICloneable returns the same typed clone.
            return Clone();
        }

        /// <summary>
        /// The equipment and price lists take the outdoor as one unit of its model, under its
        /// catalogue division's name.
        /// </summary>
        public IEnumerable<EquipmentInfo> GetMainEquipmentItemsInfo()
        {
            yield return new EquipmentInfo
            {
                Model = ModelName,
                Quantity = 1,
                Type = TSApplication.Instance.TALVATOData.getOutdoorDivisionNameFromModel(ModelName),
                GroupOrder = GroupOrder.Outdoor
            };
        }

        public IEnumerable<EquipmentInfo> GetAdditionalEquipmentItemsInfo()
        {
            // An outdoor has no additional items, so this sequence is empty.
            yield break;
        }
    }
}
