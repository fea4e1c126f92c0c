/*
 * Applies an imported building plan to the first system part of a Mounting system. The path,
 * scale, rotation, origin and bounds are copied, and the background is loaded, only when Path is
 * non-empty and BackgroundInfo has a value. Otherwise the system is returned unchanged.
 */
using System;
using Vrf.Presentation.ViewModels;
using LanriDor.Classes.structs;

namespace LanriDor.Wizard.Steps {
    public sealed class ImportBuildingPlanStep : CreateSystemWizardStep {
        public ImportBuildingPlanStep(CreateSystemWizard wizard) : base(wizard) {
        }

        public string Path { get; set; }

        public BackgroundInfo? BackgroundInfo { get; set; }

        internal override SystemViewModelBase UpdateSystem(SystemViewModelBase system) {
            // A system that is not a Mounting view model makes this cast throw, so the step only
            // fits Mounting systems.
            Vrf.Presentation.ViewModels.Mounting.SystemViewModel systemViewModel = (Vrf.Presentation.ViewModels.Mounting.SystemViewModel)system;

            Vrf.Presentation.ViewModels.Mounting.SystemViewModel.SystemPart systemPart = systemViewModel.SystemParts[0];
            if(!String.IsNullOrEmpty(this.Path)) {
                if(this.BackgroundInfo.HasValue) {
                    systemPart.BackgroundPath = this.Path;
                    systemPart.Scale = this.BackgroundInfo.Value.Scale;
                    systemPart.Rotation = this.BackgroundInfo.Value.Rotation;
                    systemPart.Origin = this.BackgroundInfo.Value.Origin;
                    systemPart.BackgroundBounds = this.BackgroundInfo.Value.Bounds;
                    systemPart.LoadBackground(this.BackgroundInfo.Value.BackgroundRef);
                }
            }

            return systemViewModel;
        }
    }
}
