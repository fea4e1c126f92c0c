/*
 * Stores a segment as a Line2D plus the positions of its two endpoints along that line, and
 * rebuilds the endpoints through GetPoint when they are read.
 */
namespace Vrf
{
    internal struct LineSeg
    {
        public LineSeg(Point2D start, Point2D end)
        {
            _line = new Line2D(start, end);
            // Positions come from DistanceFromCenter, so StartPoint and EndPoint are recomputed
            // from the line rather than returned as the points passed in.
            _startDistance   = _line.DistanceFromCenter(start);
            _endDistance   = _line.DistanceFromCenter(end);
        }

        public Line2D Line
        {
            get
            {
                return _line;
            }
        }

        public Point2D StartPoint
        {
            get
            {
                return _line.GetPoint(_startDistance);
            }
        }

        public Point2D EndPoint
        {
            get
            {
                return _line.GetPoint(_endDistance);
            }
        }

        private Line2D _line;
        private readonly double _startDistance;
        private readonly double _endDistance;
    }
}
