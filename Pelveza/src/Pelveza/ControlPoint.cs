/*
 * Immutable pairing of a Point3D location with a double weight, both fixed at construction and
 * exposed read-only.
 */
namespace Vrf
{
    public sealed class ControlPoint
    {
        public ControlPoint (Point3D location, double weight)
        {
            _location = location;
            _weight = weight;
        }

        public Point3D Location
        {
            get { return _location; }
        }

        public double Weight
        {
            get { return _weight; }
        }

        private readonly Point3D _location;
        private readonly double _weight;
    }
}
