/*
 * Base view model for placed units. It tracks the floor a unit stands on and its height above that
 * floor, and keeps the model's absolute Elevation equal to their sum. Elevation is recomputed when
 * the floor is replaced, when the height changes and, through a subscription, when the floor's own
 * Elevation changes. It also stores the missing lengths of pipe, control wire and group wire
 * reported for the unit; a nonzero value adds a warning to the unit and a critical warning to the
 * system's legacy model.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System;
using Vrf.Core;

namespace Vrf.Presentation.ViewModels.Mounting
{
    public abstract class UnitViewModel : RotatableItemViewModel, IUnitViewModel
    {
        protected UnitViewModel(VrfUnitModel model)
            : base(model)
        {
        }

        public FloorViewModel Floor
        {
            get { return _floor; }
            // This is a reference comparison, so assigning the same floor again does nothing.
            set
            {
                if (!ReferenceEquals(_floor, value))
                {
                    if (_floor != null)
                    {
                        // The old floor's subscription is dropped before replacing it, so a floor
                        // no longer in use stops changing this unit's elevation.
                        Vrf.NotifyPropertyChanged.Unsubscribe(_floor, "Elevation", FloorOnElevationChanged);
                    }

                    _floor = value;
                    // Runs before the new subscription and the Floor notification. With a null
                    // floor the floor elevation counts as 0, so Elevation becomes
                    // ElevationAboveFloor.
                    UpdateElevation();

                    if (_floor != null)
                    {
                        Vrf.NotifyPropertyChanged.Subscribe(_floor, "Elevation", FloorOnElevationChanged);
                    }

                    NotifyPropertyChanged("Floor");
                }
            }
        }

        public bool HasPipeConnections
        {
            get { return Model.HasPipeConnections(); }
        }

        public bool HasControlWiresConnections
        {
            get { return Model.HasControlWiresConnections(); }
        }

        public string ModelName
        {
            get { return Model.ModelName; }
            set
            {
                // A notification is raised only when the name actually changes.
                if (Model.ModelName != value)
                {
                    Model.ModelName = value;
                    NotifyPropertyChanged("ModelName");
                }
            }
        }

        public double Elevation
        {
            get
            {
                return Model.Elevation;
            }
        }

        public double ElevationAboveFloor
        {
            get { return _elevationAboveFloor; }
            set
            {
                // MathUtils.Equals decides whether the value changed. The Elevation notification
                // is raised after the model update, so listeners read the new sum.
                if (!MathUtils.Equals(_elevationAboveFloor, value))
                {
                    _elevationAboveFloor = value;
                    NotifyPropertyChanged("ElevationAboveFloor");

                    UpdateElevation();
                    NotifyPropertyChanged("Elevation");
                }
            }
        }

        public double InsufficientLengthOfPipe
        {
            get { return _insufficientLengthOfPipe; }
            private set
            {
                if (!MathUtils.Equals(_insufficientLengthOfPipe, value))
                {
                    _insufficientLengthOfPipe = value;
                    // A warning is added only when the new value is nonzero; setting it back to
                    // zero adds no warning and removes none here.
                    if (!PipeLengthIsCorrect)
                    {
                        Model.AddWarning(new Warning(WarningId.IncorrectElevationOfUnitOnPiping, 1517));
                        // The same message number is also registered on the system's legacy model
                        // at Critical level.
                        Model.SystemModel.LegacyModel.AddWarning(LanriDor.TWarningLevels.Critical, 1517, false);
                    }
                    NotifyPropertyChanged("InsufficientLengthOfPipe");
                }
            }
        }

        public double InsufficientLengthOfWires
        {
            get { return _insufficientLengthOfWires; }
            private set
            {
                if (!MathUtils.Equals(_insufficientLengthOfWires, value))
                {
                    // Follows the same pattern as the pipe shortfall, with its own warning id and
                    // message number.
                    _insufficientLengthOfWires = value;
                    if (!WiresLengthIsCorrect)
                    {
                        Model.AddWarning(new Warning(WarningId.IncorrectElevationOfUnitOnWiring, 1518));
                        Model.SystemModel.LegacyModel.AddWarning(LanriDor.TWarningLevels.Critical, 1518, false);
                    }
                    NotifyPropertyChanged("InsufficientLengthOfWires");
                }
            }
        }

        public double InsufficientLengthOfGroupWires
        {
            get { return _insufficientLengthOfGroupWires; }
            private set
            {
                if (!MathUtils.Equals(_insufficientLengthOfGroupWires, value))
                {
                    // Follows the same pattern again, for group wires.
                    _insufficientLengthOfGroupWires = value;
                    if (!GroupWiresLengthIsCorrect)
                    {
                        Model.AddWarning(new Warning(WarningId.IncorrectElevationOfUnitForGroupWires, 1607));
                        Model.SystemModel.LegacyModel.AddWarning(LanriDor.TWarningLevels.Critical, 1607, false);
                    }
                    NotifyPropertyChanged("InsufficientLengthOfGroupWires");
                }
            }
        }

        public double Width
        {
            get { return Model.Width; }
        }

        public double Depth
        {
            get { return Model.Depth; }
        }

        public double ConnectionX
        {
            get { return Model.ConnectionX; }
        }

        public double ConnectionY
        {
            get { return Model.ConnectionY; }
        }

        public new VrfUnitModel Model
        {
            get
            {
                return (VrfUnitModel)base.Model;
            }
        }

        public bool IsRoot
        {
            get
            {
                return _isRoot;
            }
            set
            {
                if (_isRoot != value)
                {
                    _isRoot = value;
                    NotifyPropertyChanged("IsRoot");
                }
            }
        }

        SystemViewModelBase IUnitViewModel.System
        {
            get
            {
                return System;
            }
        }

        public override void Remove()
        {
            // Only the first pipe end point is handled: the elevation of that pipe's end attached
            // to this unit is reset to 0 before the unit is removed.
            var ep = this.GetEndPoints<PipeViewModel>().FirstOrDefault();
            if (ep != null && ep.Communication != null)
            {
                if (this == ep.Communication.EndPoint1.Item)
                {
                    ep.Communication.StartPoint.Elevation = 0;
                }
                else if (this == ep.Communication.EndPoint2.Item)
                {
                    ep.Communication.EndPoint.Elevation = 0;
                }
            }

            base.Remove();
        }

        public void UpdateFloorAndElevationAboveGround(FloorViewModel floor, double elevationAboveGround)
        {
            Floor = floor;
            // The argument is an absolute height from which the floor's elevation is subtracted.
            // Floor is set first, so FloorElevation already belongs to the new floor. For example,
            // 5.5 above ground on a floor at 3.0 gives ElevationAboveFloor 2.5 and Elevation 5.5.
            ElevationAboveFloor = elevationAboveGround - FloorElevation;
        }

        internal SystemViewModel System
        {
            get
            {
                return base.System; 
            }
        }

        #region Private members
        
        private bool PipeLengthIsCorrect
        {
            // The length counts as correct when the shortfall equals 0 as judged by
            // MathUtils.Equals.
            get { return MathUtils.Equals(InsufficientLengthOfPipe, 0d); }
        }

        private bool WiresLengthIsCorrect
        {
            get { return MathUtils.Equals(InsufficientLengthOfWires, 0d); }
        }

        internal bool GroupWiresLengthIsCorrect
        {
            get { return MathUtils.Equals(InsufficientLengthOfGroupWires, 0d); }
        }

        /// <summary>
        /// Resetting each value to 0 raises a change notification where the value was nonzero, but
        /// adds no warnings.
        /// </summary>
        internal void ClearInsufficientLength()
        {
            InsufficientLengthOfPipe = 0d;
            InsufficientLengthOfWires = 0d;
            InsufficientLengthOfGroupWires = 0d;
        }


        /// <summary>
        /// Routes a shortfall to the matching property by communication type; for example,
        /// SetInsufficientLength&lt;PipeViewModel&gt;(1.2) sets the pipe shortfall. Any other type
        /// throws NotSupportedException.
        /// </summary>
        internal void SetInsufficientLength<T>(double value)
            where T : CommunicationViewModel
        {
            var type = typeof(T);
            if (type == typeof(PipeViewModel))
            {
                InsufficientLengthOfPipe = value;
            }
            else if (type == typeof(ControlWireViewModel))
            {
                InsufficientLengthOfWires = value;
            }
            else if (type == typeof(GroupWireViewModel))
            {
                InsufficientLengthOfGroupWires = value;
            }
            else
            {
                throw new NotSupportedException("Incorrect ty of CommunicationViewModel");
            }
        }

        private double FloorElevation
        {
            get
            {
                // Without a floor the unit is measured from elevation 0.
                if (_floor != null)
                {
                    return _floor.Elevation;
                }

                return 0;
            }
        }

        /// <summary>
        /// Called when the subscribed floor's Elevation changes; recomputes the model elevation and
        /// notifies listeners.
        /// </summary>
        private void FloorOnElevationChanged(object sender, PropertyChangedEventArgs args)
        {
            UpdateElevation();
            NotifyPropertyChanged("Elevation");
        }

        private void UpdateElevation()
        {
            Model.Elevation = FloorElevation + ElevationAboveFloor;
        }

        private FloorViewModel _floor;
        private double _insufficientLengthOfPipe;
        private double _insufficientLengthOfWires;
        private double _insufficientLengthOfGroupWires;
        private double _elevationAboveFloor;
        private bool _isRoot;

        #endregion

        public abstract double Capacity { get; }

        /// <summary>
        /// Полезное пространство для укладки труб
        /// </summary>
        public abstract Rectangle? InstallationSpace { get; }

        /// <summary>
        /// Полезное пространство для доступа к блоку
        /// </summary>
        public abstract Rectangle? MaintenanceArea { get; }
    }
}
