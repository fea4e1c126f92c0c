/*
 * Resolver for message 1724, order 1, that clears the indoor unit's RequiredSensible by recording
 * it as null.
 */
using LanriDor;

namespace Vrf.Presentation.Resolvers.CalculatedSensibleIsLessThanRequired
{
    public sealed class RemoveRequiredSensible : Resolver
    {
        public override int MessageId
        {
            get { return 1724; }
        }

        protected override int Order
        {
            get { return 1; }
        }

        public override void Resolve(Vrf.Presentation.ViewModels.ViewModel viewModel)
        {
            var indoorViewModel = (Vrf.Presentation.ViewModels.IIndoorViewModel)viewModel;
            var system = indoorViewModel.System;
            using (var transaction = system.ActionManager.CreateTransaction())
            {
                // The property change sits between recorded suspend and resume calculation
                // actions, and all three are committed together in one transaction.
                system.RecordSuspendCalculationsAction();
                system.RecordSetPropertyAction(indoorViewModel.Model, "RequiredSensible", null);
                system.RecordResumeCalculationsAction();
                transaction.Commit();
            }
        }
    }
}
