using System.Linq;
using Vrf.Core;

namespace Vrf.Presentation.ViewModels.Principle
{
    /// <summary>
    /// Wire branch item of the principle diagram. Users can neither remove it nor connect
    /// communications to it directly.
    /// </summary>
    public sealed class WireBranchViewModel : ItemViewModel
    {
        public WireBranchViewModel()
            : this(new WireBranchModel())
        {
        }

        public WireBranchViewModel(WireBranchModel model)
            : base(model)
        {
        }

        public override bool CanBeRemovedByUser
        {
            get { return false; }
        }

        public override bool CanConnectToCommunications
        {
            get { return false; }
        }

        public new WireBranchModel Model
        {
            get { return (WireBranchModel)base.Model; }
        }

        /// <summary>
        /// Picks the wire that leaves this branch by the same rule as the mounting wire branch.
        /// </summary>
        public ControlWireViewModel GetOutgoingWire()
        {
            return ViewModelsExtensions.GetOutgoingWire(this.GetOutdoorSideWires(), this.GetIndoorSideWires());
        }
    }
}
