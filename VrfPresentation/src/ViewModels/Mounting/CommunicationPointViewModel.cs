using System;
using Vrf.Core;

namespace Vrf.Presentation.ViewModels.Mounting
{
    /// <summary>
    /// A point of a pipe or wire route on the mounting plan. A point may carry an elevation, the
    /// height the route climbs or drops there.
    /// </summary>
    public class CommunicationPointViewModel : CommunicationPointViewModelBase, ICloneable
    {
        private Point2D _location;
        private double _elevation;

        public CommunicationPointViewModel(SystemViewModel system, Point2D location)
            : this(system, PointType.Simple, location)
        {
        }

        public CommunicationPointViewModel(SystemViewModel system, PointType pointType, Point2D location)
        {
            System = system;
            Type = pointType;
            _location = location;
        }

        public SystemViewModel System { get; private set; }

        public virtual CommunicationViewModel Owner { get; internal set; }

        public bool Highlight { get; set; }

        public Point2D Location
        {
            get { return _location; }
            set
            {
                if (!MathUtils.Equals(_location, value))
                {
                    _location = value;
                    NotifyPropertyChanged("Location");
                }
            }
        }

        public virtual double Elevation
        {
            get { return _elevation; }
            set
            {
                if (!MathUtils.Equals(_elevation, value))
                {
                    _elevation = value;
                    NotifyPropertyChanged("Elevation");
                }
            }
        }

        /// <summary>
        /// A free end: the first or last point of its route with nothing connected there.
        /// </summary>
        public override bool IsEndPoint
        {
            get
            {
                return Owner != null &&
                    ((this == Owner.StartPoint && !Owner.IsStartPointConnected) || (this == Owner.EndPoint && !Owner.IsEndPointConnected));
            }
        }

        public override bool IsOnSegmentOrUnconnected
        {
            get
            {
                if (Owner == null)
                    return false;

                if (this == Owner.StartPoint)
                    return !Owner.IsStartPointConnected;

                return this != Owner.EndPoint || !Owner.IsEndPointConnected;
            }
        }

        /// <summary>
        /// A copy of the type, place and elevation, with no owner.
        /// </summary>
        public virtual CommunicationPointViewModel Clone()
        {
            return new CommunicationPointViewModel(System, Type, Location) { Elevation = Elevation };
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
