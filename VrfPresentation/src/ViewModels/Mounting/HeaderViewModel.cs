using Vrf.Core;

namespace Vrf.Presentation.ViewModels.Mounting
{
    /// <summary>
    /// A header on the mounting plan: one outdoor-side pipe split to several indoor-side pipes at
    /// one place.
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
    }
}
