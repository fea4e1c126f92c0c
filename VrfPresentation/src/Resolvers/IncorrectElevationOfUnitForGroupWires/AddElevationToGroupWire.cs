/*
 * Group-wire variant of the elevation resolver base, for message 1609 with order 1. It picks the
 * one group-wire connection of a unit that leads toward its wire group's master, and it reports
 * InsufficientLengthOfGroupWires as the shortfall.
 */
using System.Linq;
using LanriDor;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;

namespace Vrf.Presentation.Resolvers.IncorrectElevationOfUnitForGroupWires
{
    sealed class AddElevationToGroupWire : IncorrectElevationResolverBase<GroupWireViewModel>
    {
        public override System.Drawing.Image Icon
        {
            get { return TImages.ResolveElevationOnGroupWiring; }
        }

        public override int MessageId
        {
            get { return 1609; }
        }

        protected override int Order
        {
            get { return 1; }
        }

        /// <summary>
        /// A single connection is returned only if it leads to the master. With several
        /// connections, Take(2) stops after two matches, and a result comes back only when exactly
        /// one matches. Zero or two or more matches give null.
        /// </summary>
        protected override IEndPoint<GroupWireViewModel, ItemViewModel> GetEndPointForResolve(UnitViewModel unitViewModel)
        {
            var connections = unitViewModel.GetEndPoints<GroupWireViewModel, ItemViewModel>().ToList();
            if (connections.Count == 1)
            {
                var connection = connections[0];
                return IsDirectionToMaster(connection.Communication, connection.OppositeEndPoint) ? connection : null;
            }

            var masterConnections = connections.Where(endPoint =>
            IsDirectionToMaster(endPoint.Communication, endPoint.OppositeEndPoint)).Take(2).ToList();
            return masterConnections.Count == 1 ? masterConnections[0] : null;
        }

        protected override double GetInsufficientLength(UnitViewModel unitViewModel)
        {
            return unitViewModel.InsufficientLengthOfGroupWires;
        }

        /// <summary>
        /// Recursive walk from the far end of a wire. A missing item gives false. An indoor that is
        /// its own group's master gives true. Otherwise the walk continues through every other
        /// group wire on the item, skipping the wire it arrived by.
        /// </summary>
        bool IsDirectionToMaster(GroupWireViewModel groupWireViewModel, IEndPoint<GroupWireViewModel, ItemViewModelBase> childConnection)
        {
            var item = childConnection.Item;
            if (item == null) { return false; }

            var indoorViewModel = item as IndoorViewModel;
            if (indoorViewModel != null && indoorViewModel.WireGroup.Master == indoorViewModel) { return true; }

            foreach (var connection in item
                .GetEndPoints<GroupWireViewModel>()
                .Where(connection => connection.Communication != groupWireViewModel))
            {
                var communicationViewModel = connection.Communication;
                if (IsDirectionToMaster(communicationViewModel, connection.OppositeEndPoint)) { return true; }
            }

            return false;
        }
    }
}
