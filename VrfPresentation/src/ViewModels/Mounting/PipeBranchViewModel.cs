using System.Linq;
using Vrf.Core;

namespace Vrf.Presentation.ViewModels.Mounting
{
    /// <summary>
    /// A refrigerant branch (refnet joint) on the mounting plan. A branch made as a header from
    /// the start (the one that follows a solenoid box's increasing pipe) keeps that mark.
    /// </summary>
    public class PipeBranchViewModel : ItemViewModel, IPipeSplitterViewModel
    {
        public PipeBranchViewModel()
            : this(new PipeBranchModel())
        {
        }

        public PipeBranchViewModel(bool isIncreasing)
            : this(new PipeBranchModel())
        {
            Model.IsHeaderFromCreation = isIncreasing;
        }

        public PipeBranchViewModel(PipeBranchModel model)
            : base(model)
        {
        }

        public new PipeBranchModel Model
        {
            get { return (PipeBranchModel)base.Model; }
        }

        public bool IsHeader
        {
            get { return Model.IsHeader; }
        }

        public PipeBranchType BranchType
        {
            get { return Model.BranchType; }
        }

        public string ModelName
        {
            get { return Model.ModelName; }
        }

        public string Code
        {
            get { return Model.Code; }
        }

        public bool HeaderIsPaired
        {
            get { return Model.HeaderIsPaired; }
        }

        /// <summary>Gets the pipe towards the outdoor side, or null while it has none.</summary>
        public PipeViewModel GetOutgoingPipe()
        {
            return this.GetOutdoorSidePipes().FirstOrDefault();
        }

        /// <summary>
        /// The turn in degrees, in [0, 360), that brings a mark drawn pointing to -Y onto the given
        /// pipe where it leaves the branch (the pipe's angle plus 90, turned as
        /// MathUtils.RotatePoints turns); positive infinity when there is no pipe or its first
        /// segment has no length.
        /// </summary>
        public double GetDirection(PipeViewModel pipe)
        {
            if (pipe == null || pipe.Points.Count < 2)
                return double.PositiveInfinity;
            bool atStart = pipe.EndPoint1.Item == this;
            var from = atStart ? pipe.StartPoint.Location : pipe.EndPoint.Location;
            var next = pipe.Points[atStart ? 1 : pipe.Points.Count - 2];
            var breakPoint = next as BreakPointViewModel;
            var to = breakPoint == null ? next.Location : (atStart ? breakPoint.FirstPoint : breakPoint.SecondPoint).Location;
            if (MathUtils.Equals(from, to))
                return double.PositiveInfinity;
            return (MathUtils.GetAngle(from, to) + 90) % 360;
        }
    }
}
