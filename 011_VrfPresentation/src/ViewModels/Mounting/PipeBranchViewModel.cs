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
    }
}
