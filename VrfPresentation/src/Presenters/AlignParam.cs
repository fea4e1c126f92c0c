/*
 * Pairs a view-model container with an alignment type; both are set once in the constructor and
 * are read-only afterwards through private setters.
 */
using Vrf.Presentation.ViewModels;

namespace Vrf.Presentation.Presenters
{
    public class AlignParam
    {
        public AlignParam(IViewModelContainer container, AlignType alignType)
        {
            this.container = container;
            AlignType = alignType;
        }

        public IViewModelContainer container { get; private set; }

        public AlignType AlignType { get; private set; }
    }
}
