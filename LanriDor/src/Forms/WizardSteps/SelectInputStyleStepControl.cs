/*
 * Hosts a wizard step that asks whether indoor units are entered per room or as a simple list. The
 * two radio buttons map to the step's single IsSimpleIndoorsList flag. The constructor reads that
 * flag into the buttons, and AcceptChanges writes it back from the simple-list button.
 */
using System;
using Vrf;
using LanriDor.Wizard.Steps;

namespace LanriDor.Forms.WizardSteps
{
    public class SelectInputStyleStepControl : Vrf.Presentation.Wizard.WizardStepControlBase
    {
        public SelectInputStyleStepControl(SelectInputStyleStep wizardStep) : base(wizardStep)
        {
            InitializeComponent();
            // Both buttons are set explicitly, overriding the designer default that checks the
            // simple-list option.
            inputPerRoomRadioButton.Checked = !WizardStep.IsSimpleIndoorsList;
            simpleIndoorUnitsListRadioButton.Checked = WizardStep.IsSimpleIndoorsList;
        }

        public override void AcceptChanges()
        {
            // Only the simple-list button is read; the two buttons share a group box, so per-room
            // input is its complement.
            WizardStep.IsSimpleIndoorsList = simpleIndoorUnitsListRadioButton.Checked;
        }

        /// <summary>
        /// Shadows the base property to return the step as SelectInputStyleStep.
        /// </summary>
        protected new SelectInputStyleStep WizardStep
        {
            get { return (SelectInputStyleStep) base.WizardStep; }
        }

        protected override void OnLoad(EventArgs args)
        {
            // Overwrites the "@"-prefixed designer captions with translated text when the control
            // loads.
            inputStyleGroupBox.Text = TSApplication.Instance.translateString(386);// "How would you like to specify your indoor units ?";
            inputPerRoomRadioButton.Text = TSApplication.Instance.translateString(387);// "Specify requirements per room";
            simpleIndoorUnitsListRadioButton.Text = TSApplication.Instance.translateString(388);// "Work with a simple list of indoor units";
        }
        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.inputStyleGroupBox = new System.Windows.Forms.GroupBox();
            this.inputPerRoomRadioButton = new System.Windows.Forms.RadioButton();
            this.simpleIndoorUnitsListRadioButton = new System.Windows.Forms.RadioButton();
            this.inputStyleGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // inputStyleGroupBox
            // 
            this.inputStyleGroupBox.Controls.Add(this.inputPerRoomRadioButton);
            this.inputStyleGroupBox.Controls.Add(this.simpleIndoorUnitsListRadioButton);
            this.inputStyleGroupBox.Location = new System.Drawing.Point(11, 3);
            this.inputStyleGroupBox.Name = "inputStyleGroupBox";
            this.inputStyleGroupBox.Size = new System.Drawing.Size(771, 71);
            this.inputStyleGroupBox.TabIndex = 4;
            this.inputStyleGroupBox.TabStop = false;
            this.inputStyleGroupBox.Text = "@How would you like to specify your indoor units ?";
            // 
            // inputPerRoomRadioButton
            // 
            this.inputPerRoomRadioButton.AutoEllipsis = true;
            this.inputPerRoomRadioButton.Location = new System.Drawing.Point(16, 42);
            this.inputPerRoomRadioButton.Name = "inputPerRoomRadioButton";
            this.inputPerRoomRadioButton.Size = new System.Drawing.Size(749, 17);
            this.inputPerRoomRadioButton.TabIndex = 2;
            this.inputPerRoomRadioButton.Text = "@Specify requirements per room";
            this.inputPerRoomRadioButton.UseVisualStyleBackColor = true;
            // 
            // simpleIndoorUnitsListRadioButton
            // 
            this.simpleIndoorUnitsListRadioButton.AutoEllipsis = true;
            this.simpleIndoorUnitsListRadioButton.Checked = true;
            this.simpleIndoorUnitsListRadioButton.Location = new System.Drawing.Point(16, 19);
            this.simpleIndoorUnitsListRadioButton.Name = "simpleIndoorUnitsListRadioButton";
            this.simpleIndoorUnitsListRadioButton.Size = new System.Drawing.Size(749, 17);
            this.simpleIndoorUnitsListRadioButton.TabIndex = 3;
            this.simpleIndoorUnitsListRadioButton.TabStop = true;
            this.simpleIndoorUnitsListRadioButton.Text = "@Work with a simple list of indoor units";
            this.simpleIndoorUnitsListRadioButton.UseVisualStyleBackColor = true;
            // 
            // SelectInputStyleStepControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.inputStyleGroupBox);
            this.Name = "SelectInputStyleStepControl";
            this.Size = new System.Drawing.Size(792, 86);
            this.inputStyleGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
        #endregion

        private System.Windows.Forms.GroupBox inputStyleGroupBox;
        private System.Windows.Forms.RadioButton inputPerRoomRadioButton;
        private System.Windows.Forms.RadioButton simpleIndoorUnitsListRadioButton;
    }
}
