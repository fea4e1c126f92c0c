using System;
using Vrf;
using Vrf.Core;

namespace LanriDor.Design.Tools
{
    /// <summary>
    /// Event data asking which kind of point to insert next; the handler answers through
    /// SelectedPointType and FinishDrawing.
    /// </summary>
    internal class PointTypeEventArgs : EventArgs
    {
        public PointTypeEventArgs()
        {
        }

        public PointTypeEventArgs(Point2D location)
        {
            Location = location;
        }

        public PointTypeEventArgs(Point2D location, PointType activePointType)
            : this(location)
        {
            ActivePointType = activePointType;
        }

        public Point2D Location { get; private set; }

        public PointType ActivePointType { get; private set; }

        /// <summary>
        /// Number of points the communication has so far.
        /// </summary>
        public int PointsCount { get; set; }

        public PointType SelectedPointType { get; set; }

        public bool FinishDrawing { get; set; }
    }
}
