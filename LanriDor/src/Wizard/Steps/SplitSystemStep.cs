/*
 * Records the split system type and, when an outdoor model was chosen, builds the split outdoor
 * and indoors through SplitSystemBuilder. For Principle the container is the system. For Mounting
 * with separate per-floor drawings, the containers are the parts whose DefaultFloor matches the
 * selected outdoor and indoor floors. Otherwise the container is the first part. Every outdoor
 * then gets its snow hood id.
 */
using System.Linq;
using Vrf.Core;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;

namespace LanriDor.Wizard.Steps {
    public sealed class SplitSystemStep : CreateSystemWizardStep {
        public SplitSystemStep(CreateSystemWizard wizard) : base(wizard) {
        }

        public SplitSystemType SplitSystemType { get; set; }

        public string SplitOutdoorModel { get; set; }

        public FloorViewModel SelectedIndoorFloor { get; set; }

        public FloorViewModel SelectedOutdoorFloor { get; set; }

        public IndoorUnitControls IndoorUnitControls { get; set; }

        public string SplitIndoorModel { get; set; }

        internal override SystemViewModelBase UpdateSystem(SystemViewModelBase system) {
            // Set even when no outdoor model is chosen, so the split type is always recorded.
            system.SplitSystemType = this.SplitSystemType;
            // An empty SplitOutdoorModel skips creating the outdoor, the indoors and the snow hood
            // pass.
            if(!string.IsNullOrEmpty(this.SplitOutdoorModel)) {
                switch(system.SystemType) {
                    case SystemType.Principle:
                        SplitSystemBuilder.CreateSplitOutdoor((IViewModelContainer)system, this.SplitOutdoorModel, this.SelectedOutdoorFloor);
                        SplitSystemBuilder.CreateSplitIndoors((IViewModelContainer)system,this.SplitIndoorModel, this.SelectedIndoorFloor, this.IndoorUnitControls);
                        break;
                    case SystemType.Mounting:
                        Vrf.Presentation.ViewModels.Mounting.SystemViewModel systemViewModel = (Vrf.Presentation.ViewModels.Mounting.SystemViewModel)system;
                        if(this.Wizard.IsMultipleFloors && this.Wizard.DrawingType==DrawingType.MultipleDrawings) {
                            // Single throws unless exactly one part has the selected floor as
                            // DefaultFloor; outdoor and indoors may land in different parts.
                            var floor = systemViewModel.SystemParts.Single(sp => sp.DefaultFloor == this.SelectedOutdoorFloor);
                            SplitSystemBuilder.CreateSplitOutdoor(floor, this.SplitOutdoorModel, this.SelectedOutdoorFloor);
                            floor = systemViewModel.SystemParts.Single(sp => sp.DefaultFloor == this.SelectedIndoorFloor);
                            SplitSystemBuilder.CreateSplitIndoors(floor,this.SplitIndoorModel, this.SelectedIndoorFloor, this.IndoorUnitControls);
                        } else {
                            var floor = systemViewModel.SystemParts.First();
                            SplitSystemBuilder.CreateSplitOutdoor(floor, this.SplitOutdoorModel, this.SelectedOutdoorFloor);
                            SplitSystemBuilder.CreateSplitIndoors(floor, this.SplitIndoorModel, this.SelectedIndoorFloor, this.IndoorUnitControls);
                        }
                        break;
                }
                // Covers all outdoors in the system, not only the one just built, so earlier
                // outdoors also get 0 when the flag is off.
                foreach(IOutdoorViewModel outdoorViewModel in system.OutdoorViewModels) {
                    outdoorViewModel.SnowProtectionHoodSetId = CreateSystemWizard.SnowProtectionHood
                        ? outdoorViewModel.Model.Data.SnowProtectionHoodSet : 0;
                }
            }
            return system;
        }
    }
}
