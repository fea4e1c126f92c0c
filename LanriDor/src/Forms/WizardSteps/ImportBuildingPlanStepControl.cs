/*
 * Hosts a wizard step where the user picks or clears a building-plan background image. The
 * constructor copies the step's background info and path into private fields. The add and remove
 * handlers change only these copies and the on-screen path. AcceptChanges writes the copies back
 * to the step, so a cancelled wizard leaves the step untouched.
 */
using System;
using System.Drawing;
using System.IO;
using Vrf;
using System.Windows.Forms;
using Vrf.Presentation.ViewModels.Mounting;
using Vrf.Presentation.Wizard;
using LanriDor.Classes;
using LanriDor.Classes.structs;
using LanriDor.Wizard.Steps;

namespace LanriDor.Forms.WizardSteps
{
    public class ImportBuildingPlanStepControl : WizardStepControlBase
    {
        /// <summary>
        /// Working copy of the image path; null after removal, empty when a chosen background has
        /// no file reference.
        /// </summary>
        private string _path;
        private BackgroundInfo? _backgroundInfo;

        /// <summary>
        /// The remove button starts enabled only when the step already holds a non-empty path.
        /// </summary>
        public ImportBuildingPlanStepControl(ImportBuildingPlanStep wizardStep) : base(wizardStep)
        {
            InitializeComponent();
            _backgroundInfo = WizardStep.BackgroundInfo;

            _path = WizardStep.Path;
            imagePathTextBox.Text = _path;

            removeImageButton.Enabled = !String.IsNullOrEmpty(_path);
        }

        public override void AcceptChanges()
        {
            // Writes both fields together so the path and background info stay paired; after a
            // removal both become null.
            WizardStep.BackgroundInfo = _backgroundInfo;
            WizardStep.Path = _path;
        }

        /// <summary>
        /// Shadows the base property so the handlers can use the step as its concrete type; the
        /// cast relies on the base holding the step passed to the constructor.
        /// </summary>
        protected new ImportBuildingPlanStep WizardStep
        {
            get { return (ImportBuildingPlanStep) base.WizardStep; }
        }

        protected override void OnLoad(EventArgs args)
        {
            base.OnLoad(args);
            // Replaces the designer's "@"-prefixed placeholder captions with translated strings.
            selectImageGroupBox.Text = TSApplication.Instance.translateString(900);
            addImageButton.Text = TSApplication.Instance.translateString(138);
            removeImageButton.Text = TSApplication.Instance.translateString(902);
        }

        private void AddImageButtonOnClick(object sender, EventArgs args)
        {
            // With no background chosen yet, the dialog is seeded with a fresh BackgroundInfo
            // built from the first system part of a new SystemViewModel.
            using (var loadBackgroundForm = new LoadBackgroundForm(_backgroundInfo ?? new BackgroundInfo(new SystemViewModel(true).SystemParts[0], null), null, null, null, null))
            {
                // The form may already be disposed once construction ends, in which case no dialog
                // is shown.
                if (!loadBackgroundForm.IsDisposed)
                {
                    // Only an OK result changes state; cancelling keeps the previous background
                    // and path.
                    if (loadBackgroundForm.ShowDialog(this) == DialogResult.OK)
                    {
                        _backgroundInfo = loadBackgroundForm.BackgroundInfo;
                        if (loadBackgroundForm.BackgroundInfo.BackgroundRef != null)
                        {
                            _path = imagePathTextBox.Text = loadBackgroundForm.BackgroundInfo.BackgroundRef.PathToRealFile;
                            removeImageButton.Enabled = true;
                        }
                        else
                        {
                            // A background without a file reference counts as no image, so removal
                            // is disabled.
                            _path = imagePathTextBox.Text = string.Empty;
                            removeImageButton.Enabled = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears only the local copies; the step keeps its values until AcceptChanges runs.
        /// </summary>
        private void RemoveImageButtonOnClick(object sender, EventArgs args)
        {
            _path = null;
            _backgroundInfo = null;
            imagePathTextBox.Text = string.Empty;
            removeImageButton.Enabled = false;
        }
        #region Windows Form Designer generated code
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            selectImageGroupBox = new System.Windows.Forms.GroupBox();
            imagePathTextBox = new System.Windows.Forms.TextBox();
            removeImageButton = new System.Windows.Forms.Button();
            addImageButton = new System.Windows.Forms.Button();
            selectImageGroupBox.SuspendLayout();
            SuspendLayout();
            // 
            // selectImageGroupBox
            // 
            selectImageGroupBox.Controls.Add(imagePathTextBox);
            selectImageGroupBox.Controls.Add(removeImageButton);
            selectImageGroupBox.Controls.Add(addImageButton);
            selectImageGroupBox.Location = new System.Drawing.Point(11, 3);
            selectImageGroupBox.Name = "selectImageGroupBox";
            selectImageGroupBox.Size = new System.Drawing.Size(771, 94);
            selectImageGroupBox.TabIndex = 27;
            selectImageGroupBox.TabStop = false;
            selectImageGroupBox.Text = "@Please select building scheme";
            // 
            // imagePathTextBox
            // 
            imagePathTextBox.Enabled = false;
            imagePathTextBox.Location = new System.Drawing.Point(21, 28);
            imagePathTextBox.Name = "imagePathTextBox";
            imagePathTextBox.Size = new System.Drawing.Size(621, 20);
            imagePathTextBox.TabIndex = 23;
            // 
            // removeImageButton
            // 
            removeImageButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            removeImageButton.AutoEllipsis = true;
            removeImageButton.Enabled = false;
            removeImageButton.Location = new System.Drawing.Point(660, 57);
            removeImageButton.Name = "removeImageButton";
            removeImageButton.Size = new System.Drawing.Size(90, 23);
            removeImageButton.TabIndex = 25;
            removeImageButton.Text = "@Delete";
            removeImageButton.Click += RemoveImageButtonOnClick;
            // 
            // addImageButton
            // 
            addImageButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            addImageButton.AutoEllipsis = true;
            addImageButton.Location = new System.Drawing.Point(660, 28);
            addImageButton.Name = "addImageButton";
            addImageButton.Size = new System.Drawing.Size(90, 23);
            addImageButton.TabIndex = 22;
            addImageButton.Text = "@Add";
            addImageButton.Click += AddImageButtonOnClick;
            // 
            // ImportBuildingPlanStepControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(selectImageGroupBox);
            Name = "ImportBuildingPlanStepControl";
            Size = new System.Drawing.Size(795, 105);
            selectImageGroupBox.ResumeLayout(false);
            selectImageGroupBox.PerformLayout();
            ResumeLayout(false);

        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox selectImageGroupBox;
        private System.Windows.Forms.TextBox imagePathTextBox;
        private System.Windows.Forms.Button removeImageButton;
        private System.Windows.Forms.Button addImageButton;
        #endregion
    }
}
