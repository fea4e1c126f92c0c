/*
 * Holds the IsOutdoorSelectingMode flag, true by default, for other code to read; UpdateSystem
 * returns the system unchanged.
 */
using Vrf.Presentation.ViewModels;

namespace LanriDor.Wizard.Steps {
    public sealed class SelectSplitModeStep : CreateSystemWizardStep {
        public SelectSplitModeStep(CreateSystemWizard wizard) : base(wizard) {
            this.IsOutdoorSelectingMode = true;
        }

        public bool IsOutdoorSelectingMode { get; set; }

        internal override SystemViewModelBase UpdateSystem(SystemViewModelBase system) {
            return system;
        }
    }
}
