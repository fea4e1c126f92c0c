/*
 * Adds the chosen floors to the system. When multiple drawings were requested for a Mounting
 * system, it also replaces the first system part with one new part per floor. Each new part takes
 * that floor as DefaultFloor. If Backgrounds has an entry for the floor, the part also takes its
 * background reference, bounds, scale, rotation and origin. A non-Mounting system only gets the
 * floors.
 */
using System.Collections.Generic;
using Vrf.Presentation.ViewModels;
using LanriDor.Classes.structs;

namespace LanriDor.Wizard.Steps {
    public sealed class FloorsStep : CreateSystemWizardStep {
        public FloorsStep(CreateSystemWizard wizard) : base(wizard) {
        }

        public DrawingType DrawingType { get; set; }

        public Dictionary<FloorViewModel, BackgroundInfo> Backgrounds { get; set; }

        public List<FloorViewModel> Floors { get; set; }

        internal override SystemViewModelBase UpdateSystem(SystemViewModelBase system) {
            foreach(FloorViewModel floor in this.Floors) {
                system.AddFloor(floor);
            }
            if(this.DrawingType == DrawingType.MultipleDrawings) {
                if(system is Vrf.Presentation.ViewModels.Mounting.SystemViewModel systemViewModel) {
                    // The existing first part is removed before the loop, so the per-floor parts
                    // created below take its place rather than sitting beside it.
                    systemViewModel.RemoveSystemPart(systemViewModel.SystemParts[0]);
                    // Iterates the system's own Floors collection, not this.Floors.
                    foreach(FloorViewModel floor in systemViewModel.Floors) {
                        Vrf.Presentation.ViewModels.Mounting.SystemViewModel.SystemPart systemPart = systemViewModel.CreateSystemPart();
                        systemPart.DefaultFloor = floor;
                        // A floor with no Backgrounds entry still gets a part, with only
                        // DefaultFloor set.
                        if(this.Backgrounds.TryGetValue(floor, out BackgroundInfo backgroundInfo)) {
                            systemPart.BackgroundRef = backgroundInfo.BackgroundRef;
                            systemPart.BackgroundBounds = backgroundInfo.Bounds;
                            systemPart.Scale = backgroundInfo.Scale;
                            systemPart.Rotation = backgroundInfo.Rotation;
                            systemPart.Origin = backgroundInfo.Origin;
                        }
                    }
                }
            }
            return system;
        }
    }
}
