using Vrf.Core;

namespace Vrf.Presentation.ViewModels.Mounting
{
    /// <summary>
    /// A break in a route: the route leaves the plan at FirstPoint and comes back at SecondPoint
    /// (for example on another sheet), with Length metres of route in between that the plan does
    /// not show. Both ends carry the break's letter Id.
    /// </summary>
    public sealed class BreakPointViewModel : CommunicationPointViewModel
    {
        private double _length;

        /// <summary>
        /// The break takes the next free letter of the system.
        /// </summary>
        public BreakPointViewModel(SystemViewModel system, CommunicationPointViewModel firstPoint, CommunicationPointViewModel secondPoint)
            : this(system, firstPoint, secondPoint, system != null ? system.GetId(typeof(BreakPointViewModel)) : null)
        {
        }

        private BreakPointViewModel(SystemViewModel system, CommunicationPointViewModel firstPoint, CommunicationPointViewModel secondPoint, string id)
            : base(system, PointType.Break, firstPoint.Location)
        {
            FirstPoint = new CommunicationPointViewModel(system, PointType.Break, firstPoint.Location) { Elevation = firstPoint.Elevation };
            SecondPoint = new CommunicationPointViewModel(system, PointType.Break, secondPoint.Location) { Elevation = secondPoint.Elevation };
            Id = id;
        }

        public string Id { get; set; }

        public CommunicationPointViewModel FirstPoint { get; private set; }

        public CommunicationPointViewModel SecondPoint { get; private set; }

        public double Length
        {
            get { return _length; }
            set
            {
                if (!MathUtils.Equals(_length, value))
                {
                    _length = value;
                    NotifyPropertyChanged("Length");
                }
            }
        }

        /// <summary>
        /// The climb of both ends together.
        /// </summary>
        public override double Elevation
        {
            get { return FirstPoint.Elevation + SecondPoint.Elevation; }
            set { }
        }

        public override CommunicationViewModel Owner
        {
            get { return base.Owner; }
            internal set
            {
                FirstPoint.Owner = value;
                SecondPoint.Owner = value;

                base.Owner = value;
            }
        }

        /// <summary>
        /// Swaps the ends, for a route read from its other end.
        /// </summary>
        public void Reverse()
        {
            var first = FirstPoint;
            FirstPoint = SecondPoint;
            SecondPoint = first;
        }

        /// <summary>
        /// A copy with the same Id and length (the copy stands for the same break).
        /// </summary>
        public override CommunicationPointViewModel Clone()
        {
            return new BreakPointViewModel(System, FirstPoint, SecondPoint, Id) { Length = Length };
        }
    }
}
