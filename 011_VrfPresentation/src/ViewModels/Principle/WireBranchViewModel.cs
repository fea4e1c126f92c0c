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
        /// Picks the wire that leaves this branch, as the mounting wire branch does: with one wire
        /// on each side the direction states decide, with an unknown direction the outdoor wire only
        /// if its own state is Unknown; otherwise the single wire on one side, or null.
        /// </summary>
        public ControlWireViewModel GetOutgoingWire()
        {
            var outdoorConnections = this.GetOutdoorSideWires().ToList();
            var indoorConnections = this.GetIndoorSideWires().ToList();

            if (outdoorConnections.Count == 1 && indoorConnections.Count == 1)
            {
                if (outdoorConnections[0].State == DirectionState.Outgoing || indoorConnections[0].State == DirectionState.Outgoing)
                {
                    return outdoorConnections[0];
                }
                if (outdoorConnections[0].State == DirectionState.Incoming || indoorConnections[0].State == DirectionState.Incoming)
                {
                    return indoorConnections[0];
                }
                return outdoorConnections[0].State == DirectionState.Unknown ? outdoorConnections[0] : null;
            }

            if (outdoorConnections.Count == 1)
            {
                return outdoorConnections[0];
            }

            if (indoorConnections.Count == 1)
            {
                return indoorConnections[0];
            }

            return null;
        }
    }
}
