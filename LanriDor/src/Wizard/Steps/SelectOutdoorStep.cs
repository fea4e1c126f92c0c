/*
 * Adds one outdoor view model per name in OutdoorModels. UpdateSystem picks the container from the
 * system's own type. For Principle it is the system itself. For Mounting with multiple floors and
 * separate drawings it is a new part inserted at index 0. Otherwise it is the first part.
 * CreateOutdoors wraps a new TOutdoor, sets its model name, refreshes connections for Principle,
 * sets the snow hood id and adds the unit.
 */
using System.Collections.Generic;
using System.Linq;
using Vrf.Core;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using Vrf.Presentation.ViewModels.Principle;

namespace LanriDor.Wizard.Steps {
    public sealed class SelectOutdoorStep : CreateSystemWizardStep {
        private readonly List<string> _outdoorModels = new List<string>();

        public SelectOutdoorStep(CreateSystemWizard wizard) : base(wizard) {
        }

        public List<string> OutdoorModels => _outdoorModels;

        internal override SystemViewModelBase UpdateSystem(SystemViewModelBase system) {
            // An empty list returns early, so no extra system part is inserted either.
            if(this.OutdoorModels.Count == 0) return system;
            switch(system.SystemType) {
                case SystemType.Principle:
                    this.CreateOutdoors((IViewModelContainer)system, SystemType.Principle);
                    break;
                case SystemType.Mounting:
                    var mSystem = (Vrf.Presentation.ViewModels.Mounting.SystemViewModel)system;
                    if(this.Wizard.IsMultipleFloors && this.Wizard.DrawingType == DrawingType.MultipleDrawings) {
                        // The new part goes ahead of the existing parts, and this step sets no
                        // DefaultFloor on it.
                        Vrf.Presentation.ViewModels.Mounting.SystemViewModel.SystemPart systemPart = mSystem.CreateAndInsertSystemPart(0);
                        this.CreateOutdoors(systemPart, SystemType.Mounting);
                    } else {
                        this.CreateOutdoors(mSystem.SystemParts.First(), SystemType.Mounting);
                    }
                    break;
            }
            return system;
        }

        private void CreateOutdoors(IViewModelContainer viewModelContainer, SystemType systemType) {
            foreach(string model in this.OutdoorModels) {
                OutdoorModel outdoor = new OutdoorModel(new TOutdoor());
                IOutdoorViewModel outdoorViewModel;
                if(systemType==SystemType.Principle)
                    outdoorViewModel = new Vrf.Presentation.ViewModels.Principle.OutdoorViewModel(outdoor);
                else
                    outdoorViewModel = new Vrf.Presentation.ViewModels.Mounting.OutdoorViewModel(outdoor);
                ((VrfUnitModel)outdoorViewModel.Model).ModelName = model;
                if(systemType==SystemType.Principle)
                    ((Vrf.Presentation.ViewModels.Principle.OutdoorViewModel)outdoorViewModel).RefreshConnections();
                ((IOutdoorViewModel)outdoorViewModel).SnowProtectionHoodSetId = CreateSystemWizard.SnowProtectionHood
                    ? outdoorViewModel.Model.Data.SnowProtectionHoodSet : 0;
                viewModelContainer.AddViewModel((SystemElementViewModel)outdoorViewModel);
            }
        }

    }
}
