/*
 * Holds whether indoors are entered as a simple list, true by default; UpdateSystem returns the
 * system unchanged.
 */
using Vrf.Presentation.ViewModels;

namespace LanriDor.Wizard.Steps {
    public sealed class SelectInputStyleStep : CreateSystemWizardStep {
        public SelectInputStyleStep(CreateSystemWizard wizard) : base(wizard) {
            this.IsSimpleIndoorsList = true;
        }

        public bool IsSimpleIndoorsList { get; set; }

        internal override SystemViewModelBase UpdateSystem(SystemViewModelBase system) {
            return system;
        }
    }
}
