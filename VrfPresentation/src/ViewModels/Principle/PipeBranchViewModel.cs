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
        /// Replaces the branch by a header at its place, as one undo step.
        /// </summary>
        public HeaderViewModel ConvertToHeader()
        {
            return System.RecordConvertBranchToHeaderAction(this);
        }
    }
}
