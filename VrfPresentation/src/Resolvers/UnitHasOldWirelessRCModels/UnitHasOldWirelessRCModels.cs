/*
 * Clears the old wireless controller flag on an indoor unit's legacy model and, in the same
 * transaction, swaps a main or sub controller of type RBRCW for RBC_51 unless
 * SpecialisedWirelessMain is set.
 */
using Vrf.Presentation.ViewModels;

namespace Vrf.Presentation.Resolvers.UnitHasOldWirelessRCModels
{
    public sealed class UnitHasOldWirelessRCModels : Resolver
    {
        public override int MessageId
        {
            get { return 1780; }
        }

        protected override int Order
        {
            get { return 1; }
        }

        public override void Resolve(ViewModel viewModel)
        {
            // The view model must implement both IIndoorViewModel and IUnitViewModel, because
            // either cast throws otherwise.
            var indoorViewModel = (IIndoorViewModel)viewModel;

            var system = ((IUnitViewModel)indoorViewModel).System;

            using (var transaction = system.ActionManager.CreateTransaction())
            {
                system.RecordSuspendCalculationsAction();
                system.RecordSetPropertyAction(indoorViewModel.Model.LegacyModel, "UseOldWirelessControllers", false);
                // Each controller is checked separately, so one, both or neither may be replaced.
                if (indoorViewModel.MainControllerModel == Legacy.ControllerType.RBRCW && !indoorViewModel.SpecialisedWirelessMain)
                {
                    system.RecordSetPropertyAction(indoorViewModel, "MainControllerModel", Legacy.ControllerType.RBC_51);
                }
                if (indoorViewModel.SubControllerModel == Legacy.ControllerType.RBRCW && !indoorViewModel.SpecialisedWirelessMain)
                {
                    system.RecordSetPropertyAction(indoorViewModel, "SubControllerModel", Legacy.ControllerType.RBC_51);
                }
                system.RecordResumeCalculationsAction();
                system.RecordSaveCurrentActiveSystemAction();
                transaction.Commit();
            }
        }
    }
}
