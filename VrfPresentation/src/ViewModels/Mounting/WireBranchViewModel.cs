/*
 * An item in the wiring that users can neither remove nor connect communications to. Its outgoing
 * control wire is chosen by ViewModelsExtensions.GetOutgoingWire from the wires on its outdoor and
 * indoor sides.
 */
using System.Linq;
using Vrf.Core;

namespace Vrf.Presentation.ViewModels.Mounting
{
    public sealed class WireBranchViewModel : ItemViewModel
    {
        public WireBranchViewModel() : base(new WireBranchModel())
        {
        }

        public override bool CanBeRemovedByUser
        {
            get
            {
                return false;
            }
        }

        public override bool CanConnectToCommunications
        {
            get { return false; }
        }
        
        internal WireBranchModel Model
        {
            get
            {
                return (WireBranchModel)base.Model;
            }
        }

        public ControlWireViewModel GetOutgoingWire()
        {
            return ViewModelsExtensions.GetOutgoingWire(this.GetOutdoorSideWires(), this.GetIndoorSideWires());
        }
    }
}
