/*
 * Base for the steps of the system-creation wizard; each step receives a system view model in
 * UpdateSystem and returns it, changed or replaced.
 */
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.Wizard;

namespace LanriDor.Wizard {
    public abstract class CreateSystemWizardStep : WizardStep {
        protected CreateSystemWizardStep(CreateSystemWizard wizard) : base(wizard) {
        }

        public new CreateSystemWizard Wizard => (CreateSystemWizard)base.Wizard;

        internal abstract SystemViewModelBase UpdateSystem(SystemViewModelBase system);
    }
}
