/*
 * Mounting resolver for message 1608, order 2, that fixes a group-wire shortfall by lowering the
 * unit rather than extending the wire.
 */
using System.Drawing;
using LanriDor;

namespace Vrf.Presentation.Resolvers.IncorrectElevationOfUnitForGroupWires
{
    sealed class AddElevationToUnit : Resolver
    {
        public override ResolverType ResolverType
        {
            get { return ResolverType.Mounting; }
        }

        public override Image Icon
        {
            get { return TImages.ResolveElevationOnGroupWiring; }
        }

        public override int MessageId
        {
            get { return 1608; }
        }

        public override void Resolve(Vrf.Presentation.ViewModels.ViewModel viewModel)
        {
            var unitViewModel = ((Vrf.Presentation.ViewModels.Mounting.UnitViewModel)viewModel);
            var system = unitViewModel.System;
            using (var transaction = system.ActionManager.CreateTransaction())
            {
                system.RecordSuspendCalculationsAction();
                // The new elevation is the current one minus the shortfall: for example, 2.5 with
                // InsufficientLengthOfGroupWires 0.3 gives 2.2. The change is recorded between
                // suspend and resume calculation actions and committed through the action
                // manager's active transaction.
                unitViewModel.System.RecordSetPropertyAction(unitViewModel,
                                                             "ElevationAboveFloor",
                                                             unitViewModel.ElevationAboveFloor -
                                                             unitViewModel.InsufficientLengthOfGroupWires);
                system.RecordResumeCalculationsAction();
                system.ActionManager.ActiveTransaction.Commit();
            }
        }

        protected override int Order
        {
            get { return 2; }
        }
    }
}
