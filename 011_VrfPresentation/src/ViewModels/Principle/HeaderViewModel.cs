using Vrf.Core;

namespace Vrf.Presentation.ViewModels.Principle
{
    /// <summary>
    /// A header on the principle diagram: one outdoor-side pipe split to several indoor-side pipes
    /// at one place.
    /// </summary>
    public sealed class HeaderViewModel : PipeBranchViewModel
    {
        public HeaderViewModel()
            : this(new HeaderModel())
        {
        }

        public HeaderViewModel(HeaderModel model)
            : base(model)
        {
        }

        public new HeaderModel Model
        {
            get { return (HeaderModel)base.Model; }
        }

        /// <summary>
        /// Replaces the header by a branch at its place, as one undo step.
        /// </summary>
        public PipeBranchViewModel ConverToBranch()
        {
            return System.RecordConvertHeaderToBrancAction(this);
        }
    }
}
