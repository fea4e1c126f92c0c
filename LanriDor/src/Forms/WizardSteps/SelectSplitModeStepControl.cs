/*
 * Shows two radio buttons for choosing whether selection starts with the outdoor or the indoor
 * unit. OnLoad sets them from the wizard's current mode, and AcceptChanges writes the choice back
 * to the step.
 */
using System;
using System.Windows.Forms;
using Vrf.Presentation;
using LanriDor.Wizard.Steps;

namespace LanriDor.Forms.WizardSteps
{
    public partial class SelectSplitModeStepControl : Vrf.Presentation.Wizard.WizardStepControlBase
    {
        public SelectSplitModeStepControl(SelectSplitModeStep wizardStep) : base(wizardStep)
        {
            InitializeComponent();
        }

        public override void AcceptChanges()
        {
            // Only the outdoor button is read. Both buttons sit in the same group box, so an
            // unchecked outdoor button means indoor mode.
            WizardStep.IsOutdoorSelectingMode = rbSelectByOutdoor.Checked;

            base.AcceptChanges();
        }

        protected SelectSplitModeStep WizardStep
        {
            get { return (SelectSplitModeStep)base.WizardStep; }
        }

        protected override void OnLoad(EventArgs e)
        {
            SetCaptions();

            // The mode is read from the wizard rather than the step, and it replaces the
            // designer's default outdoor check.
            rbSelectByOutdoor.Checked = WizardStep.Wizard.IsOutdoorSelectingMode;
            rbSelectByIndoor.Checked = !WizardStep.Wizard.IsOutdoorSelectingMode;
        }

        private void SetCaptions()
        {
            rbSelectByOutdoor.Text = TSApplication.Instance.translateString(1765);
            rbSelectByIndoor.Text = TSApplication.Instance.translateString(1764);
        }
    }
}
