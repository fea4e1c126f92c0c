namespace Vrf
{
    internal struct LineSeg
    {
        /// <summary>
        /// Keeps the endpoints as positions along the line measured by DistanceFromCenter.
        /// StartPoint and EndPoint are rebuilt from these distances and are not stored as given.
        /// </summary>
        public LineSeg(Point2D start, Point2D end)
        {
            _line = new Line2D(start, end);
            _x1   = _line.DistanceFromCenter(start);
            _x2   = _line.DistanceFromCenter(end);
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
                return _line.GetPoint(_x1);
            }
        }

        public Point2D EndPoint
        {
            get
            {
                return _line.GetPoint(_x2);
            }
        }

        private Line2D _line;
        private readonly double _x1;
        private readonly double _x2;
    }
}
