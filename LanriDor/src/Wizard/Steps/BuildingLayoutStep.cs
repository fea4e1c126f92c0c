/*
 * Holds the floor-count and outdoor-location choices as plain properties; UpdateSystem returns the
 * system unchanged, so these values do not alter the system here.
 */
using Vrf.Core;
using Vrf.Presentation.ViewModels;

namespace LanriDor.Wizard.Steps {
    public sealed class BuildingLayoutStep : CreateSystemWizardStep {
        public BuildingLayoutStep(CreateSystemWizard wizard) : base(wizard) {
        }

        public bool IsMultipleFloors { get; set; }

        public OutdoorLocation OutdoorLocation { get; set; }

        internal override SystemViewModelBase UpdateSystem(SystemViewModelBase system) {
            return system;
        }
    }
}
