/*
 * Builds the initial system view model from the chosen system type, product type, series and way
 * type. UpdateSystem accepts only a null system. It wraps a new TSystem in a SystemModel whose
 * three flags come from the enum choices, then returns a Principle or Mounting view model around
 * it.
 */
using System;
using System.IO;
using Vrf.Core;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using Vrf.Presentation.ViewModels.Principle;

namespace LanriDor.Wizard.Steps {
    public sealed class ConfigureSystemStep : CreateSystemWizardStep {
        public ConfigureSystemStep(CreateSystemWizard wizard) : base(wizard) {
        }

        public SystemType SystemType { get; set; }

        public ProductType ProductType { get; set; }

        public SystemSeries SystemSeries { get; set; }

        public SystemWayType SystemWayType { get; set; }

        public string ProjectName { get; set; }

        internal override SystemViewModelBase UpdateSystem(SystemViewModelBase system) {
            // Rejecting a non-null system keeps this step from silently discarding a system that
            // already exists.
            if(system != null)
                throw new ArgumentException(@"Argument must be null for this WizardStep", nameof(system));
            var systemModel = new SystemModel(new TSystem()) {
                ThreePipe = this.SystemWayType == SystemWayType.ThreeWay,
                FsMulti = this.SystemSeries == SystemSeries.FsMulti,
                SplitSystem = this.ProductType == ProductType.Split
            };
            // Any SystemType other than Principle or Mounting falls through to the
            // InvalidDataException below.
            switch(this.SystemType) {
                case SystemType.Principle:
                    return new Vrf.Presentation.ViewModels.Principle.SystemViewModel(systemModel);
                case SystemType.Mounting:
                    return new Vrf.Presentation.ViewModels.Mounting.SystemViewModel(systemModel, true);
            }
            throw new InvalidDataException("Invalid system type");
        }
    }
}
