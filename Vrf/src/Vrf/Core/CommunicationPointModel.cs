/*
 * A point of a communication line carries a location, an elevation, a type and an owning
 * communication, and its location and elevation setters notify the owner only when the value
 * actually changes. Changing the elevation of a simple or elevation point switches its type
 * between those two. BreakPointModel is a break-type point made of two sub-points, with an id
 * drawn from the system model, a length, and an elevation that is the sum of its sub-points.
 */
using System;

namespace Vrf.Core
{
    public class CommunicationPointModel : ICloneable
    {
        private double _elevation;
        private Point2D _location;
        private SystemModel _systemModel;
        private PointType _pointType = PointType.Simple;

        public CommunicationPointModel(SystemModel systemModel,PointType pointType, Point2D location)
        {
            _pointType = pointType;
            // Location is set through the property, but Owner is still null here, so no owner is
            // notified.
            Location = location;
            _systemModel = systemModel;
        }

        public Point2D Location
        {
            get { return _location; }
            set
            {
                if(!MathUtils.Equals(_location, value))
                {
                    _location = value;
                    if(Owner != null)
                    {
                        Owner.CommunicationPointChanged();
                    }
                }
            }
        }

        public virtual IVrfCommunicationModel Owner { get; internal set; }

        public double Elevation
        {
            get { return _elevation; }
            set
            {
                if (!MathUtils.Equals(_elevation, value))
                {
                    _elevation = value;

                    // Break points keep their type. A simple point set to 2.5 becomes an elevation
                    // point, and set back to a value within epsilon of zero it becomes simple
                    // again.
                    if (_pointType == PointType.Simple || _pointType == PointType.Elevation)
                    {
                        _pointType = MathUtils.IsWithinEpsilon(_elevation) ? PointType.Simple : PointType.Elevation;
                    }

                    if (Owner != null)
                    {
                        Owner.CommunicationPointChanged();
                    }
                }
            }
        }

        public bool IsEndPoint
        {
            get
            {
                // True only for the owner's start or end point while that end has no connection. A
                // point with no owner is never an end point.
                return Owner != null && ( (object.ReferenceEquals(this, Owner.StartPoint) && !Owner.IsStartPointConnected)|| 
                      (object.ReferenceEquals(this, Owner.EndPoint) && !Owner.IsEndPointConnected));
            }
        }

        public PointType Type
        {
            get { return _pointType; }
        }

        protected SystemModel SystemModel
        {
            get { return _systemModel; }
        }

        public bool Highlight
        {
            get;
            set;
        }

        public virtual CommunicationPointModel Clone()
        {
            // The elevation field is copied directly, so the type is kept as is and no owner is
            // told. Owner and Highlight are not copied, so the clone starts unowned.
            return new CommunicationPointModel(this.SystemModel,Type, Location) 
            {
                _elevation = _elevation 
            };
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }

    public sealed class BreakPointModel : CommunicationPointModel
    {
        private double _length = 0.0d;

        public BreakPointModel(SystemModel systemModel,CommunicationPointModel firstPoint, CommunicationPointModel secondPoint)
            : base(systemModel,PointType.Break, Point2D.Empty)
        {
            // The SystemModel property is already set by the base constructor, so a new id is
            // drawn here. The initializers pass the break point's Owner, which is still null, so
            // both sub-points start unowned.
            Id = SystemModel.GetBreakId();
            FirstPoint = new CommunicationPointModel(systemModel, PointType.Break, firstPoint.Location)
            {
                Elevation = firstPoint.Elevation,
                Owner = Owner
            };
            SecondPoint = new CommunicationPointModel(systemModel,PointType.Break, secondPoint.Location)
            {
                Elevation = secondPoint.Elevation,
                Owner = Owner
            };
        }

        public String Id
        {
            get;
            set;
        }

        public CommunicationPointModel FirstPoint
        {
            get;
            private set;
        }

        public CommunicationPointModel SecondPoint
        {
            get;
            private set;
        }

        /// <summary>
        /// This hides the base Elevation and does not override it, so code holding the point as a
        /// CommunicationPointModel reads the break point's own field and not this sum.
        /// </summary>
        public new double Elevation
        {
            get { return FirstPoint.Elevation + SecondPoint.Elevation; }
        }

        public double Length
        {
            get { return _length; }
            set
            {
                if (!MathUtils.Equals(_length, value))
                {
                    _length = value;
                    if (Owner != null)
                    {
                        Owner.CommunicationPointChanged();
                    }
                }
            }
        }

        public void Reverse()
        {
            // Swaps the sub-points without notifying the owner.
            var fp = FirstPoint;

            FirstPoint = SecondPoint;
            SecondPoint = fp;
        }

        public override IVrfCommunicationModel Owner
        {
            get
            {
                return base.Owner;
            }
            internal set
            {
                // The sub-points are given the owner too, so changes to their location or
                // elevation reach the same communication.
                FirstPoint.Owner = value;
                SecondPoint.Owner = value;

                base.Owner = value;
            }
        }

        public override CommunicationPointModel Clone()
        {
            // The constructor draws a fresh id, which the initializer then overwrites, so the
            // clone carries the source's id and length.
            return new BreakPointModel(this.SystemModel,FirstPoint.Clone(), SecondPoint.Clone()) 
            {
                _length = _length,
                Id = Id
            };
        }
    }
}
