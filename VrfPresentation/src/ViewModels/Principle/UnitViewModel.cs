using System.ComponentModel;
using Vrf.Core;

namespace Vrf.Presentation.ViewModels.Principle
{
    /// <summary>
    /// Base view model for indoor and outdoor units of the principle diagram. Like its mounting
    /// sibling it keeps the unit's absolute elevation equal to the floor's elevation plus the
    /// height above that floor.
    /// </summary>
    public abstract class UnitViewModel : PrincipleItemViewModel, IUnitViewModel
    {
        private FloorViewModel _floor;
        private double _elevationAboveFloor;

        protected UnitViewModel(VrfUnitModel model)
            : base(model)
        {
        }

        public new VrfUnitModel Model
        {
            get { return (VrfUnitModel)base.Model; }
        }

        public FloorViewModel Floor
        {
            get { return _floor; }
            set
            {
                if (!ReferenceEquals(_floor, value))
                {
                    if (_floor != null)
                    {
                        Vrf.NotifyPropertyChanged.Unsubscribe(_floor, "Elevation", FloorOnElevationChanged);
                    }

                    _floor = value;
                    UpdateElevation();

                    if (_floor != null)
                    {
                        Vrf.NotifyPropertyChanged.Subscribe(_floor, "Elevation", FloorOnElevationChanged);
                    }

                    NotifyPropertyChanged("Floor");
                }
            }
        }

        /// <summary>
        /// The cooling capacity written on the unit. An indoor shows its distributed or corrected
        /// cooling while the system shows those values, its nominal cooling otherwise; an outdoor
        /// shows its cooling.
        /// </summary>
        public double Capacity
        {
            get
            {
                var indoor = Model as IndoorModel;
                if (indoor == null)
                {
                    var outdoor = Model as OutdoorModel;
                    return outdoor != null ? outdoor.Cooling : 0;
                }
                if (System.ShowDistributedCoolingValues)
                    return indoor.DistributedCooling;
                return System.ShowCorrectedCoolingValues ? indoor.CorrectedCooling : indoor.NominalCooling;
            }
        }

        /// <summary>
        /// The unit's picture: an outdoor's thumbnail, an indoor's catalogue picture (its thumbnail
        /// is made on first use and kept with the catalogue unit).
        /// </summary>
        public System.Drawing.Bitmap Image
        {
            get
            {
                var indoor = Model as IndoorModel;
                if (indoor == null)
                {
                    var outdoor = Model as OutdoorModel;
                    return outdoor != null ? outdoor.Image : null;
                }
                if (indoor.Data == null)
                    return null;
                if (indoor.Data.IndoorImage == null)
                    indoor.Data.IndoorImage = LanriDor.TImages.GetIndoorImageThumbnail(LanriDor.TSApplication.Instance.TALVATOData, indoor.Data.model, 0f);
                return indoor.Data.IndoorImage;
            }
        }

        public virtual string ModelName
        {
            get { return Model.ModelName; }
            set
            {
                if (Model.ModelName != value)
                {
                    Model.ModelName = value;
                    NotifyPropertyChanged("ModelName");
                }
            }
        }

        public double Elevation
        {
            get { return Model.Elevation; }
        }

        public double ElevationAboveFloor
        {
            get { return _elevationAboveFloor; }
            set
            {
                if (!MathUtils.Equals(_elevationAboveFloor, value))
                {
                    _elevationAboveFloor = value;
                    NotifyPropertyChanged("ElevationAboveFloor");

                    UpdateElevation();
                    NotifyPropertyChanged("Elevation");
                }
            }
        }

        SystemViewModelBase IUnitViewModel.System
        {
            get { return base.System; }
        }

        /// <summary>
        /// The floor is set first, because the height above it is derived from its elevation.
        /// </summary>
        public void UpdateFloorAndElevationAboveGround(FloorViewModel floor, double elevationAboveGround)
        {
            Floor = floor;
            ElevationAboveFloor = elevationAboveGround - FloorElevation;
        }

        private double FloorElevation
        {
            get { return _floor != null ? _floor.Elevation : 0; }
        }

        private void FloorOnElevationChanged(object sender, PropertyChangedEventArgs args)
        {
            UpdateElevation();
            NotifyPropertyChanged("Elevation");
        }

        private void UpdateElevation()
        {
            Model.Elevation = FloorElevation + ElevationAboveFloor;
        }
    }
}
