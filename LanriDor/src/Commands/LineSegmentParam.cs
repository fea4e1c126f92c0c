/*
 * Describes a click on a communication's line: the communication, the world point clicked and the
 * type of point to create. CreateNewPoint uses the world point to find the segment and the type to
 * choose between inserting a break and inserting a single point.
 */
using System;
using System.ComponentModel;
using Vrf;
using Vrf.Core;
using Vrf.Presentation.ViewModels.Mounting;

namespace LanriDor.Commands
{
    public sealed class LineSegmentParam
    {
        private readonly CommunicationViewModel _communication;
        private readonly Point2D _worldPoint;
        private readonly PointType _pointType;
        public LineSegmentParam(CommunicationViewModel communicationViewModel, Point2D worldPoint, PointType pointType)
        {
            if (communicationViewModel == null)
                throw new ArgumentNullException("communicationViewModel");

            // None is rejected because the point-creation code has no branch for it; callers must
            // pass a concrete type such as Simple, Elevation, BallValve or Break.
            if (pointType == PointType.None)
                throw new InvalidEnumArgumentException("pointType");

            _communication = communicationViewModel;
            _worldPoint = worldPoint;
            _pointType = pointType;
        }

        public CommunicationViewModel Communication
        {
            get
            {
                return _communication;
            }
        }

        public Point2D WorldPoint
        {
            get { return _worldPoint; }
        }

        public PointType PointType
        {
            get { return _pointType; }
        }
    }
}
