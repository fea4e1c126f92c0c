/*
 * Mounting resolver for message 1520, order 2, that fixes a piping shortfall by moving the unit
 * down instead of changing the pipe.
 */
using System.Drawing;
using LanriDor;

namespace Vrf.Presentation.Resolvers.IncorrectElevationOfUnitOnPiping
{
    sealed class AddElevationToUnit : Resolver
    {
        public override ResolverType ResolverType
        {
            get { return ResolverType.Mounting; }
        }

        public override Image Icon
        {
            get { return TImages.ResolveElevationOnPiping; }
        }

        public override int MessageId
        {
            get { return 1520; }
        }

        public override void Resolve(Vrf.Presentation.ViewModels.ViewModel viewModel)
        {
            var unitViewModel = (Vrf.Presentation.ViewModels.Mounting.UnitViewModel)viewModel;
            var system = unitViewModel.System;
            using (var transaction = system.ActionManager.CreateTransaction())
            {
                system.RecordSuspendCalculationsAction();
                // The elevation drops by exactly InsufficientLengthOfPipe: for example, 3.0 minus
                // 0.4 gives 2.6. This one set is recorded between suspend and resume calculation
                // actions and committed with the transaction created above.
                unitViewModel.System.RecordSetPropertyAction(unitViewModel,
                                                             "ElevationAboveFloor",
                                                             unitViewModel.ElevationAboveFloor -
                                                             unitViewModel.InsufficientLengthOfPipe);
                system.RecordResumeCalculationsAction();
                transaction.Commit();
            }
        }

        protected override int Order
        {
            get { return 2; }
        }
    }
}
