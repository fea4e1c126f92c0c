/*
 * Applies the remote controller choice made in this wizard step to every indoor unit already in
 * the system. UpdateSystem turns ControllerType and ControllerModel into a type id and a model id,
 * then walks the indoor view models of a Mounting or a Principle system. Hydrokit units and
 * non-old AHU units get the defaults of their own controller set from RCUtils. Every other unit
 * gets the chosen model or a per-unit default, and its type follows that model. Units must already
 * be in the system for anything to change, and the same system instance is returned.
 */
using System.Linq;
using Vrf.Core;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using Vrf.Presentation.ViewModels.Principle;
using IndoorViewModel = Vrf.Presentation.ViewModels.Mounting.IndoorViewModel;
using PrincipleIndoorViewModel = Vrf.Presentation.ViewModels.Principle.IndoorViewModel;

namespace LanriDor.Wizard.Steps {
    public sealed class SpecifyProductRangeStep : CreateSystemWizardStep {
        public SpecifyProductRangeStep(CreateSystemWizard wizard) : base(wizard) {
        }

        public TSRemoteControllerType ControllerType { get; set; }

        public TSOutdoorDivision Division { get; set; }

        /// <summary>
        /// When set, its Id replaces the per-unit default model for every unit that is neither
        /// Hydrokit nor a non-old AHU.
        /// </summary>
        public TSRemoteControllerModel ControllerModel { get; set; }

        internal override SystemViewModelBase UpdateSystem(SystemViewModelBase system) {

            // A missing controller type maps to 0. A missing model maps to -1, which means the
            // default model for the type is chosen per indoor unit.
            int type = this.ControllerType == null ? 0 : this.ControllerType.Id;
            int model = -1;
            if(this.ControllerModel != null) {
                model = this.ControllerModel.Id;
            }

            // A system type other than Mounting or Principle matches no case, so the system is
            // returned unchanged.
            switch(system.SystemType) {
                case SystemType.Mounting: {
                    // Mounting systems are scanned through AllViewModels, while Principle systems
                    // below use ViewModels. The two branches otherwise apply the same rules and
                    // must be kept in step.
                    foreach(var indoor in ((Vrf.Presentation.ViewModels.Mounting.SystemViewModel)system).AllViewModels.OfType<IndoorViewModel>()) {
                        var isHydrokit = indoor.Model.LegacyModel.IsHydrokit;
                        // An old-model AHU is not counted here, so it takes the else branch and is
                        // handled like an ordinary unit.
                        var isAhu = indoor.Model.LegacyModel.IsAhu && !indoor.Model.IsAhuOldModel;
                        // Hydrokit units and non-old AHU units ignore the chosen controller and
                        // get their set's defaults. AHU units also get a sub controller.
                        if(isHydrokit || isAhu) {
                            indoor.MainController = RCUtils.GetDefaultTypeId(indoor.Model.Data.RCModelSetId, true);
                            // The default model is looked up only after the main type is set,
                            // because the lookup takes indoor.MainController as its type.
                            indoor.MainControllerModel = RCUtils.GetDefaultModelIdByType(indoor.MainController, indoor.Model, true);
                            if(isAhu) {
                                indoor.SubController = RCUtils.GetDefaultTypeId(indoor.Model.Data.RCModelSetId, false);
                                // The sub controller is set from the same controller set, with
                                // false selecting the sub rather than the main defaults.
                                indoor.SubControllerModel = RCUtils.GetDefaultModelIdByType(indoor.SubController, indoor.Model, false);
                            }
                        } else {
                            // For example, with no ControllerModel and a type id of 3, each unit
                            // gets RCUtils' default model for type 3 on its own set. If that
                            // default is 0, the next line also sets MainController to 0.
                            indoor.MainControllerModel = (model == -1)
                                ? RCUtils.GetDefaultModelIdByType(type, indoor.Model, true)
                                : model;
                            // A model id of 0 clears the main controller type as well.
                            indoor.MainController = indoor.MainControllerModel == 0 ? 0 : type;
                            // The specialised-wireless flag is recalculated only for wireless main
                            // controllers. For any other controller it keeps its previous value.
                            if(TControllerTypes.IsWireless(indoor.MainController)) {
                                // The flag becomes true only when a row for this unit's set and
                                // main model is available for main, is a default
                                // specialised-wireless choice and is itself specialised wireless.
                                // With no such row, Any returns false.
                                indoor.SpecialisedWirelessMain = TSApplication.Instance.TALVATOData.RCModelSets
                                    .Where(r => r.SetId == indoor.Model.Data.RCModelSetId
                                                && r.IsAvailableForMain && r.IsDefaultChoiceSpecialisedWireless
                                                && r.ModelId == indoor.MainControllerModel)
                                    .Any(r => r.IsSpecialisedWireless);
                            }
                        }
                    }
                    break;
                }
                case SystemType.Principle: {
                    foreach(var indoor in ((Vrf.Presentation.ViewModels.Principle.SystemViewModel)system).ViewModels.OfType<PrincipleIndoorViewModel>()) {
                        var isHydrokit = indoor.Model.LegacyModel.IsHydrokit;
                        var isAhu = indoor.Model.LegacyModel.IsAhu && !indoor.Model.IsAhuOldModel;
                        if(isHydrokit || isAhu) {
                            indoor.MainController = RCUtils.GetDefaultTypeId(indoor.Model.Data.RCModelSetId, true);
                            indoor.MainControllerModel = RCUtils.GetDefaultModelIdByType(indoor.MainController, indoor.Model, true);
                            if(isAhu) {
                                indoor.SubController = RCUtils.GetDefaultTypeId(indoor.Model.Data.RCModelSetId, false);
                                indoor.SubControllerModel = RCUtils.GetDefaultModelIdByType(indoor.SubController, indoor.Model, false);
                            }
                        } else {
                            indoor.MainControllerModel = (model == -1)
                                ? RCUtils.GetDefaultModelIdByType(type, indoor.Model, true)
                                : model;
                            indoor.MainController = indoor.MainControllerModel == 0 ? 0 : type;
                            if(TControllerTypes.IsWireless(indoor.MainController)) {
                                indoor.SpecialisedWirelessMain = TSApplication.Instance.TALVATOData.RCModelSets
                                    .Where(r => r.SetId == indoor.Model.Data.RCModelSetId
                                                && r.IsAvailableForMain && r.IsDefaultChoiceSpecialisedWireless
                                                && r.ModelId == indoor.MainControllerModel)
                                    .Any(r => r.IsSpecialisedWireless);
                            }
                        }
                    }
                    break;
                }
            }
            // Units are changed in place, so the caller gets back the instance it passed in.
            return system;
        }
    }
}
