/*
 * Wizard step control that loads a ConfigureSystemStep's project name, system type, product type,
 * series and way type into radio buttons and a text box, and writes the user's choices back in
 * AcceptChanges. OnLoad replaces the designer captions with translated strings and hides the
 * project name box once the current project already has systems. Two CheckedChanged handlers keep
 * dependent choices consistent and hide groups that no longer apply. IsPageValidForward runs
 * ValidateFields, which records errors in the shared ErrorHandler and checks the name only when it
 * can still be set.
 */
using System;
using System.Windows.Forms;
using Vrf;
using Vrf.Core;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using LanriDor.Classes;
using LanriDor.Wizard.Steps;
using Vrf.Presentation.Wizard;

namespace LanriDor.Forms.WizardSteps
{
    public partial class ConfigureSystemStepControl : WizardStepControlBase
    {
        /// <summary>
        /// Holds per-control errors; ValidateFields clears and refills it on every forward check.
        /// </summary>
        private readonly ErrorHandler _errorHandler;
        public ConfigureSystemStepControl(ConfigureSystemStep wizardStep)
            : base(wizardStep)
        {
            InitializeComponent();
            _errorHandler = new ErrorHandler();

            // Each button is checked only when the step value matches it, so a value matching none
            // leaves its group with nothing checked.
            mountingRadioButton.Checked = (wizardStep.SystemType == SystemType.Mounting);
            principleRadioButton.Checked = (wizardStep.SystemType == SystemType.Principle);

            vrfRadioButton.Checked = (wizardStep.ProductType == ProductType.Vrf);

            gasRadioButton.Checked = (wizardStep.SystemSeries == SystemSeries.GasDriven);
            electricRadioButton.Checked = (wizardStep.SystemSeries == SystemSeries.Electric);
            fsMultiRadioButton.Checked = (wizardStep.SystemSeries == SystemSeries.FsMulti);

            threeWayRadioButton.Checked = (wizardStep.SystemWayType == SystemWayType.ThreeWay);
            twoWayRadioButton.Checked = (wizardStep.SystemWayType == SystemWayType.TwoWay);

            // Setting Split last fires SplitRadioButtonOnCheckedChanged, so a Split step forces
            // Electric and Two Way over whatever was loaded above, e.g. Split with GasDriven ends
            // with Electric checked.
            splitRadioButton.Checked = (wizardStep.ProductType == ProductType.Split);

            ProjectViewModel currentProject = TfrmMain.Current.CurrentProject;
            string defaultProjectName = currentProject != null
                ? currentProject.ProjectName
                : String.Format("{0} 1", TSApplication.Instance.translateString(175));
            // A stored name, even an empty one, beats the default; only null falls back.
            textBoxProjectName.Text = wizardStep.ProjectName ?? defaultProjectName;
        }

        public override void AcceptChanges()
        {
            WizardStep.ProjectName = textBoxProjectName.Text;
            // Each mapping falls through to the other value, so an unchecked group still yields a
            // value: not Mounting gives Principle, not Vrf gives Split, neither Electric nor Gas
            // gives FsMulti, not Two Way gives ThreeWay.
            WizardStep.SystemType = mountingRadioButton.Checked ? SystemType.Mounting : SystemType.Principle;
            WizardStep.ProductType = vrfRadioButton.Checked ? ProductType.Vrf : ProductType.Split;
            if (electricRadioButton.Checked)
            {
                WizardStep.SystemSeries = SystemSeries.Electric;
            }
            else if (gasRadioButton.Checked)
            {
                WizardStep.SystemSeries = SystemSeries.GasDriven;
            }
            else
            {
                WizardStep.SystemSeries = SystemSeries.FsMulti;
            }
            WizardStep.SystemWayType = twoWayRadioButton.Checked ? SystemWayType.TwoWay : SystemWayType.ThreeWay;
        }

        protected new ConfigureSystemStep WizardStep
        {
            // Throws InvalidCastException if the base step is not a ConfigureSystemStep.
            get { return (ConfigureSystemStep) base.WizardStep; }
        }

        protected override void OnLoad(EventArgs args)
        {
            base.OnLoad(args);
            systemTypeGroupBox.Text = TSApplication.Instance.translateString(424);
            principleRadioButton.Text = TSApplication.Instance.translateString(963);
            mountingRadioButton.Text = TSApplication.Instance.translateString(962);

            vrfRadioButton.Text = TSApplication.Instance.translateString(762);

            gasRadioButton.Text = TSApplication.Instance.translateString(370);
            electricRadioButton.Text = TSApplication.Instance.translateString(369);
            fsMultiRadioButton.Text = TSApplication.Instance.translateString(1448);

            twoWayRadioButton.Text = TSApplication.Instance.translateString(72);
            threeWayRadioButton.Text = TSApplication.Instance.translateString(374);
            splitRadioButton.Text = TSApplication.Instance.translateString(371);
            // Runs after the captions so the name box title is set only when the box is shown.
            ChangeProjectPropertiesVisibility();
        }

        /// <summary>
        /// The panel either takes the hidden name box's place or sits 3 pixels below it, e.g. box
        /// at (11,3) with height 45 puts the panel at (11,51).
        /// </summary>
        private void ChangeProjectPropertiesVisibility()
        {
            if (TfrmMain.Current.CurrentProject != null && TfrmMain.Current.CurrentProject.Systems.Count > 0)
            {
                projectNameGroupBox.Visible = false;
                panelSystemProperties.Location = projectNameGroupBox.Location;
            }
            else
            {
                projectNameGroupBox.Text = TSApplication.Instance.translateString(588);
                projectNameGroupBox.Visible = true;
                panelSystemProperties.Location = projectNameGroupBox.Location.Add(0,
                    projectNameGroupBox.Size.Height + 3);
            }
        }

        private void FsMultiRadioButtonOnCheckedChanged(object sender, EventArgs eventArgs)
        {
            // FS Multi forces Two Way before hiding the way group, so AcceptChanges records TwoWay
            // for it.
            if (fsMultiRadioButton.Checked)
            {
                twoWayRadioButton.Checked = true;
            }
            vrfOptionsGroupBox.Visible = !fsMultiRadioButton.Checked;
        }


        private void SplitRadioButtonOnCheckedChanged(object sender, EventArgs e)
        {
            // Split forces Electric and Two Way so the hidden groups still map to fixed values in
            // AcceptChanges; choosing Vrf again shows both groups.
            if (splitRadioButton.Checked)
            {
                electricRadioButton.Checked = true;
                twoWayRadioButton.Checked = true;
            }

            systemSeriesGroupBox.Visible = vrfOptionsGroupBox.Visible = !splitRadioButton.Checked;
        }

        public override bool IsPageValidForward()
        {
            ValidateFields();
            // Returns false when any control error is recorded.
            return !_errorHandler.HasErrors;
        }

        private void ValidateFields()
        {
            // Clears the previous error first so a corrected name no longer blocks the step.
            _errorHandler.SetControlError(textBoxProjectName, ErrorHandler.NoError);
            ProjectViewModel currentProject = TfrmMain.Current.CurrentProject;
            // Same rule that decides in ChangeProjectPropertiesVisibility whether the name box is
            // shown, so a hidden box never blocks.
            bool isProjectNameSettable = currentProject == null || currentProject.Systems.Count == 0;
            if (isProjectNameSettable)
            {
                // Whitespace-only names pass this check and reach the character check.
                if (String.IsNullOrEmpty(textBoxProjectName.Text))
                {
                    _errorHandler.SetControlError(textBoxProjectName, 1423);
                }
                else if (VrfFile.ContainsInvalidCharacters(textBoxProjectName.Text))
                {
                    _errorHandler.SetControlError(textBoxProjectName, 1742);
                }
            }
        }
    }
}
