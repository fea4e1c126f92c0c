/*
 * A wizard step control that shows two radio-button choices, single or multiple floors and roof or
 * ground outdoor units, and moves them to and from a BuildingLayoutStep. The constructor builds
 * the controls, copies the step's IsMultipleFloors and OutdoorLocation into the buttons, and shows
 * the location group only for some systems. OnLoad then swaps the placeholder texts for translated
 * ones. AcceptChanges writes the button states back to the same step, which the base class holds
 * and the WizardStep property reads.
 */
using System;
using System.Windows.Forms;

using Vrf.Core;
using Vrf.Presentation.Wizard;

using LanriDor.Wizard.Steps;

namespace LanriDor.Forms.WizardSteps
{
    /// <summary>
    /// Defines the user interface, and control behavior for the building layout step of the new 
    /// system wizard.
    /// </summary>
    public class BuildingLayoutStepControl : WizardStepControlBase
    {
        /// <summary>
        /// InitializeComponent creates all of these; each pair of radio buttons sits in its own
        /// group box, so a user click in one pair never unchecks a button in the other.
        /// </summary>
        private System.Windows.Forms.GroupBox floorsCountGroupBox;
        private System.Windows.Forms.RadioButton multipleFloorsRadioButton;
        private System.Windows.Forms.RadioButton simpleFloorRadioButton;
        private System.Windows.Forms.GroupBox outdoorLocationGroupBox;
        private System.Windows.Forms.RadioButton groundRadioButton;
        private System.Windows.Forms.RadioButton roofRadioButton;
        private System.Windows.Forms.Label floorsCountHelpLabel;

        /// <summary>
        ///		Creates a new instance of <see cref="BuildingLayoutStepControl" />.
        /// </summary>
        public BuildingLayoutStepControl(BuildingLayoutStep wizardStep)
            : base(wizardStep)
        {
            // Must run first, because the radio buttons are created here.
            InitializeComponent();

            // Both buttons are set because unchecking one does not check its sibling.
            this.simpleFloorRadioButton.Checked = !this.WizardStep.IsMultipleFloors;
            this.multipleFloorsRadioButton.Checked = this.WizardStep.IsMultipleFloors;

            // If OutdoorLocation is neither Roof nor Ground, both buttons end up unchecked, and
            // AcceptChanges then stores Ground.
            this.roofRadioButton.Checked = (this.WizardStep.OutdoorLocation == OutdoorLocation.Roof);
            this.groundRadioButton.Checked = (this.WizardStep.OutdoorLocation == OutdoorLocation.Ground);

            // Only indoor non-split systems ask for the outdoor location; the designer starts the
            // group hidden.
            this.outdoorLocationGroupBox.Visible = wizardStep.Wizard.SystemType == SystemType.Principle
                && this.WizardStep.Wizard.IsSplit == false;
        }

        #region Public Methods

        #region AcceptChanges()
        /// <summary>Forces the  control to close the edit operation, and apply the changes that have been made.</summary>
        public override void AcceptChanges()
        {
            // The single-floor choice is simply the complement of this button.
            WizardStep.IsMultipleFloors = this.multipleFloorsRadioButton.Checked;
            // This runs even while the group box is hidden, so the stored location is rewritten
            // from the loaded value: Roof stays Roof, anything else becomes Ground.
            WizardStep.OutdoorLocation = this.roofRadioButton.Checked ?
                OutdoorLocation.Roof : OutdoorLocation.Ground;
        }
        #endregion

        #endregion
        #region Public Properties
        
        #region WizardStep
        /// <summary>
        /// Casts the base class's step to BuildingLayoutStep, the type the constructor takes, so
        /// the constructor and AcceptChanges can reach IsMultipleFloors and OutdoorLocation
        /// directly.
        /// </summary>
        protected BuildingLayoutStep WizardStep { get { return (BuildingLayoutStep)base.WizardStep; } }
        #endregion

        #endregion

        /// <summary>Raises the <see cref="UserControl.Load" /> event.</summary>
        /// <param name="args">An <see cref="EventArgs"/> that contains the event data.</param>
        protected override void OnLoad(EventArgs args)
        {
            base.OnLoad(args);

            // These replace the designer's placeholder texts, so the labels follow the language in
            // effect at load time.
            floorsCountGroupBox.Text = TSApplication.Instance.translateString(193);
            // Each control gets its own numeric key for translateString, so these lines can be
            // reordered freely.
            floorsCountHelpLabel.Text = TSApplication.Instance.translateString(375);
            simpleFloorRadioButton.Text = TSApplication.Instance.translateString(376);
            multipleFloorsRadioButton.Text = TSApplication.Instance.translateString(377);
            outdoorLocationGroupBox.Text = TSApplication.Instance.translateString(380);
            roofRadioButton.Text = TSApplication.Instance.translateString(378);
            groundRadioButton.Text = TSApplication.Instance.translateString(379);
        }

        /// <summary>Cleans up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            // Only when disposing is true are managed resources touched.
            if (disposing)
            {
                // InitializeComponent never assigns components, so it stays null here and this
                // check skips the call.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base then releases the control itself and its child controls.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Lays out the floors group above the outdoor-location group. The designer pre-checks
        /// Simple and Roof and hides the location group, but the constructor overrides all three
        /// right after this call.
        /// </summary>
        private void InitializeComponent()
        {
            this.outdoorLocationGroupBox = new System.Windows.Forms.GroupBox();
            this.groundRadioButton = new System.Windows.Forms.RadioButton();
            this.roofRadioButton = new System.Windows.Forms.RadioButton();
            this.floorsCountGroupBox = new System.Windows.Forms.GroupBox();
            this.multipleFloorsRadioButton = new System.Windows.Forms.RadioButton();
            this.simpleFloorRadioButton = new System.Windows.Forms.RadioButton();
            this.floorsCountHelpLabel = new System.Windows.Forms.Label();
            this.outdoorLocationGroupBox.SuspendLayout();
            this.floorsCountGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // outdoorLocationGroupBox
            // 
            this.outdoorLocationGroupBox.Controls.Add(this.groundRadioButton);
            this.outdoorLocationGroupBox.Controls.Add(this.roofRadioButton);
            this.outdoorLocationGroupBox.Location = new System.Drawing.Point(11, 93);
            this.outdoorLocationGroupBox.Name = "outdoorLocationGroupBox";
            this.outdoorLocationGroupBox.Size = new System.Drawing.Size(771, 71);
            this.outdoorLocationGroupBox.TabIndex = 4;
            this.outdoorLocationGroupBox.TabStop = false;
            this.outdoorLocationGroupBox.Text = "@Outdoor Unit/s Location";
            this.outdoorLocationGroupBox.Visible = false;
            // 
            // groundRadioButton
            // 
            this.groundRadioButton.AutoEllipsis = true;
            this.groundRadioButton.Location = new System.Drawing.Point(16, 42);
            this.groundRadioButton.Name = "groundRadioButton";
            this.groundRadioButton.Size = new System.Drawing.Size(749, 17);
            this.groundRadioButton.TabIndex = 1;
            this.groundRadioButton.Text = "@Ground";
            this.groundRadioButton.UseVisualStyleBackColor = true;
            // 
            // roofRadioButton
            // 
            this.roofRadioButton.AutoEllipsis = true;
            this.roofRadioButton.Checked = true;
            this.roofRadioButton.Location = new System.Drawing.Point(16, 19);
            this.roofRadioButton.Name = "roofRadioButton";
            this.roofRadioButton.Size = new System.Drawing.Size(749, 17);
            this.roofRadioButton.TabIndex = 0;
            this.roofRadioButton.TabStop = true;
            this.roofRadioButton.Text = "@Roof";
            this.roofRadioButton.UseVisualStyleBackColor = true;
            // 
            // floorsCountGroupBox
            // 
            this.floorsCountGroupBox.Controls.Add(this.floorsCountHelpLabel);
            this.floorsCountGroupBox.Controls.Add(this.multipleFloorsRadioButton);
            this.floorsCountGroupBox.Controls.Add(this.simpleFloorRadioButton);
            this.floorsCountGroupBox.Location = new System.Drawing.Point(11, 3);
            this.floorsCountGroupBox.Name = "floorsCountGroupBox";
            this.floorsCountGroupBox.Size = new System.Drawing.Size(771, 84);
            this.floorsCountGroupBox.TabIndex = 3;
            this.floorsCountGroupBox.TabStop = false;
            this.floorsCountGroupBox.Text = "@Floors";
            // 
            // multipleFloorsRadioButton
            // 
            this.multipleFloorsRadioButton.AutoEllipsis = true;
            this.multipleFloorsRadioButton.Location = new System.Drawing.Point(16, 61);
            this.multipleFloorsRadioButton.Name = "multipleFloorsRadioButton";
            this.multipleFloorsRadioButton.Size = new System.Drawing.Size(749, 17);
            this.multipleFloorsRadioButton.TabIndex = 1;
            this.multipleFloorsRadioButton.Text = "@Multiple Floors";
            this.multipleFloorsRadioButton.UseVisualStyleBackColor = true;
            // 
            // simpleFloorRadioButton
            // 
            this.simpleFloorRadioButton.AutoEllipsis = true;
            this.simpleFloorRadioButton.Checked = true;
            this.simpleFloorRadioButton.Location = new System.Drawing.Point(16, 38);
            this.simpleFloorRadioButton.Name = "simpleFloorRadioButton";
            this.simpleFloorRadioButton.Size = new System.Drawing.Size(749, 17);
            this.simpleFloorRadioButton.TabIndex = 0;
            this.simpleFloorRadioButton.TabStop = true;
            this.simpleFloorRadioButton.Text = "@Simple - (single floor)";
            this.simpleFloorRadioButton.UseVisualStyleBackColor = true;
            // 
            // floorsCountHelpLabel
            // 
            this.floorsCountHelpLabel.AutoEllipsis = true;
            this.floorsCountHelpLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.floorsCountHelpLabel.Location = new System.Drawing.Point(16, 19);
            this.floorsCountHelpLabel.Name = "floorsCountHelpLabel";
            this.floorsCountHelpLabel.Size = new System.Drawing.Size(749, 13);
            this.floorsCountHelpLabel.TabIndex = 3;
            this.floorsCountHelpLabel.Text = "@To help build your new system effectively, please specify if you will be working" +
                " with multiple floors.";
            // 
            // BuildingLayoutStepControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.outdoorLocationGroupBox);
            this.Controls.Add(this.floorsCountGroupBox);
            this.Name = "BuildingLayoutStepControl";
            this.Size = new System.Drawing.Size(791, 178);
            this.outdoorLocationGroupBox.ResumeLayout(false);
            this.floorsCountGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
