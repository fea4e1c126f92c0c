/*
 * Control-wire variant of the elevation resolver base, for message 1521 with order 1. It selects
 * the one control-wire connection of a unit that leads toward a root unit, and it reports
 * InsufficientLengthOfWires as the shortfall.
 */
using System.Linq;
using LanriDor;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;

namespace Vrf.Presentation.Resolvers.IncorrectElevationOfUnitOnWiring
{
    sealed class AddElevationToControlWire : IncorrectElevationResolverBase<ControlWireViewModel>
    {
        public override System.Drawing.Image Icon
        {
            get { return TImages.ResolveElevationOnWiring; }
        }

        public override int MessageId
        {
            get { return 1521; }
        }

        protected override int Order
        {
            get { return 1; }
        }

        /// <summary>
        /// A lone connection counts only if it leads to the root. Otherwise Take(2) limits the
        /// check to two matches, and a connection is returned only when exactly one leads rootward.
        /// No match or several matches give null.
        /// </summary>
        protected override IEndPoint<ControlWireViewModel, ItemViewModel> GetEndPointForResolve(UnitViewModel unitViewModel)
        {
            var connections = unitViewModel.GetEndPoints<ControlWireViewModel, ItemViewModel>().ToList();
            if (connections.Count == 1)
            {
                var connection = connections[0];
                return IsRootDirection(connection.Communication, connection.OppositeEndPoint) ? connection : null;
            }

            var rootConnections = connections.Where(endPoint =>
            IsRootDirection(endPoint.Communication, endPoint.OppositeEndPoint)).Take(2).ToList();
            return rootConnections.Count == 1 ? rootConnections[0] : null;
        }

        protected override double GetInsufficientLength(UnitViewModel unitViewModel)
        {
            return unitViewModel.InsufficientLengthOfWires;
        }

        /// <summary>
        /// Recursive search from the far end of a wire. A missing item gives false, and a root unit
        /// gives true. Other items are explored through their remaining control wires, excluding
        /// the wire just followed.
        /// </summary>
        bool IsRootDirection(ControlWireViewModel controlWireViewModel, IEndPoint<ControlWireViewModel, ItemViewModelBase> childConnection)
        {
            var item = childConnection.Item;
            if (item == null) { return false; }


            var unitViewModel = item as UnitViewModel;
            if (unitViewModel != null && unitViewModel.IsRoot) { return true; }


            foreach (var connection in item
                .GetEndPoints<ControlWireViewModel>()
                .Where(connection => connection.Communication != controlWireViewModel))
            {
                var communicationViewModel = connection.Communication;
                // A wire without a valid direction is never followed, so the root cannot be
                // reached through it.
                if (communicationViewModel.HasValidDirection && IsRootDirection(communicationViewModel, connection.OppositeEndPoint))
                {
                    return true;
                }
            }

            return false;
        }

    }
}
