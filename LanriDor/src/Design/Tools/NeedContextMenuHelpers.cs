/*
 * Event argument types for a context menu on a pipe segment or on a communication point, carrying
 * the snap point plus neighbouring point types or point flags. SelectedAction has a public setter,
 * so the chosen action can be written back into the same object.
 */
using Vrf.Core;
using Vrf.Design;
using Vrf.Design.Snaps;

namespace LanriDor.Design.Tools
{
    internal class NeedContextMenuForPipeSegmentArgs : PointTypeEventArgs
    {
        public SnapPoint SnapPoint { get; internal set; }
        public PointType NextPointType { get; set; }
        public PointType PreviousPointType { get; set; }
        public LineSegmentActionType SelectedAction { get; set; }

        /// <summary>
        /// The base always receives PointType.Pipe and the snap point's location, whatever the
        /// neighbouring point types are.
        /// </summary>
        public NeedContextMenuForPipeSegmentArgs(SnapPoint snapPoint, PointType previousPointType, PointType nextPointType)
            : base(snapPoint.Location, PointType.Pipe)
        {
            SnapPoint = snapPoint;
            PreviousPointType = previousPointType;
            NextPointType = nextPointType;
        }
    }

    internal class NeedContextMenuForPointArgs : PointTypeEventArgs
    {
        public SnapPoint SnapPoint { get; internal set; }
        /// <summary>
        /// These three flags are not set by the constructor and stay false until assigned.
        /// </summary>
        public bool LastPointIsSelected { get; set; }
        public bool HasElevation { get; set; }
        public bool HasConnectedUnit { get; set; }
        public CommunicationPointActionType SelectedAction { get; set; }
        public CommunicationPointModel SelectedPoint { get; private set; }

        public NeedContextMenuForPointArgs(SnapPoint snapPoint, PointType activePointType, CommunicationPointModel selectedPoint)
            : base(snapPoint.Location, activePointType)
        {
            SnapPoint = snapPoint;
            SelectedPoint = selectedPoint;
        }
    }
}
