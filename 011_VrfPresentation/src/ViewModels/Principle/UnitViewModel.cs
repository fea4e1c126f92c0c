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
        }

        private void UpdateElevation()
        {
            Model.Elevation = FloorElevation + ElevationAboveFloor;
        }
    }
}
