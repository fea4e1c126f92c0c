/*
 * Mounting resolver for message 1522, order 2, that resolves a wiring shortfall by lowering the
 * unit's elevation above floor.
 */
using System.Drawing;
using LanriDor;

namespace Vrf.Presentation.Resolvers.IncorrectElevationOfUnitOnWiring
{
    sealed class AddElevationToUnit : Resolver
    {
        public override ResolverType ResolverType
        {
            get { return ResolverType.Mounting; }
        }

        public override Image Icon
        {
            get { return TImages.ResolveElevationOnWiring; }
        }

        public override int MessageId
        {
            get { return 1522; }
        }

        public override void Resolve(Vrf.Presentation.ViewModels.ViewModel viewModel)
        {
            var unitViewModel = (Vrf.Presentation.ViewModels.Mounting.UnitViewModel)viewModel;
            var system = unitViewModel.System;
            using (var transaction = system.ActionManager.CreateTransaction())
            {
                system.RecordSuspendCalculationsAction();
                // The subtraction uses InsufficientLengthOfWires, so 2.0 with a shortfall of 0.5
                // becomes 1.5. The change is recorded between suspend and resume calculation
                // actions and committed via the action manager's active transaction.
                unitViewModel.System.RecordSetPropertyAction(unitViewModel,
                                                             "ElevationAboveFloor",
                                                             unitViewModel.ElevationAboveFloor -
                                                             unitViewModel.InsufficientLengthOfWires);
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
