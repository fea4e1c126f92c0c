using System.Linq;
using Vrf.Core;

namespace Vrf.Presentation.ViewModels.Principle
{
    /// <summary>
    /// A refrigerant branch (refnet joint) on the principle diagram.
    /// </summary>
    public class PipeBranchViewModel : ItemViewModel, IPipeSplitterViewModel
    {
        public PipeBranchViewModel()
            : this(new PipeBranchModel())
        {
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
            var from = (Point2D)(atStart ? pipe.StartPoint : pipe.EndPoint).Location;
            var to = (Point2D)(atStart ? pipe.SecondFromBegin : pipe.SecondFromEnd).Location;
            if (MathUtils.Equals(from, to))
                return double.PositiveInfinity;
            return (MathUtils.GetAngle(from, to) + 90) % 360;
        }

        /// <summary>
        /// Replaces the branch by a header at its place, as one undo step.
        /// </summary>
        public HeaderViewModel ConvertToHeader()
        {
            return System.RecordConvertBranchToHeaderAction(this);
        }
    }
}
