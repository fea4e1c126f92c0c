/*
 * Edit tool for a split pipe that offers control points only for communication points other than
 * the pipe's start and end points.
 */
using System.Collections.Generic;
using System.Linq;
using Vrf.Design;
using Vrf.Presentation.ViewModels.Mounting;
using LanriDor.Design.Visuals.Mounting;

namespace LanriDor.Design.Tools.Mounting
{
    internal sealed class SplitPipeEditTool : MountingCommunicationEditTool<Pipe, PipeViewModel>
    {
        public SplitPipeEditTool(MountingDrawing drawing, Pipe target) : base(drawing, target)
        {
        }

        protected override IEnumerable<ControlPoint> CreateControlPointsForCommunicationPoint(
            CommunicationPointViewModel communicationPoint)
        {
            // The condition tests only the communication point, so the start or end point yields
            // no control points, and any other point yields all of the base ones.
            return from controlPoint in base.CreateControlPointsForCommunicationPoint(communicationPoint)
                where communicationPoint != Target.ViewModel.StartPoint && communicationPoint != Target.ViewModel.EndPoint
                select controlPoint;
        }
    }
}
