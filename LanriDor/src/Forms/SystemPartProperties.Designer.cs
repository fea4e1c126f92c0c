namespace LanriDor.Forms
{
    partial class SystemPartProperties
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.drawingLabelLabel = new System.Windows.Forms.Label();
            this.defaultFloorLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.systemPartNameTextBox = new System.Windows.Forms.TextBox();
            this.defaultFllorComboBox = new System.Windows.Forms.ComboBox();
            this.overrideFloorForUnitsCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // drawingLabelLabel
            // 
            this.drawingLabelLabel.AutoEllipsis = true;
            this.drawingLabelLabel.Location = new System.Drawing.Point(12, 19);
            this.drawingLabelLabel.Name = "drawingLabelLabel";
            this.drawingLabelLabel.Size = new System.Drawing.Size(153, 13);
            this.drawingLabelLabel.TabIndex = 0;
            this.drawingLabelLabel.Text = "@Drawing name";
            // 
            // defaultFloorLabel
            // 
            this.defaultFloorLabel.AutoEllipsis = true;
            this.defaultFloorLabel.Location = new System.Drawing.Point(12, 50);
            this.defaultFloorLabel.Name = "defaultFloorLabel";
            this.defaultFloorLabel.Size = new System.Drawing.Size(153, 13);
            this.defaultFloorLabel.TabIndex = 1;
            this.defaultFloorLabel.Text = "@Default floor";
            // 
            // okButton
            // 
            this.okButton.AutoEllipsis = true;
            this.okButton.Location = new System.Drawing.Point(198, 122);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "@Ok";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OkButtonOnClick);
            // 
            // cancelButton
            // 
            this.cancelButton.AutoEllipsis = true;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(297, 122);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "@Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.OnCancelButtonClick);
            // 
            // systemPartNameTextBox
            // 
            this.systemPartNameTextBox.Location = new System.Drawing.Point(171, 16);
            this.systemPartNameTextBox.Name = "systemPartNameTextBox";
            this.systemPartNameTextBox.Size = new System.Drawing.Size(223, 20);
            this.systemPartNameTextBox.TabIndex = 4;
            this.systemPartNameTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.SystemPartNameTextBoxOnValidating);
            // 
            // defaultFllorComboBox
            // 
            this.defaultFllorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.defaultFllorComboBox.FormattingEnabled = true;
            this.defaultFllorComboBox.Location = new System.Drawing.Point(171, 47);
            this.defaultFllorComboBox.Name = "defaultFllorComboBox";
            this.defaultFllorComboBox.Size = new System.Drawing.Size(223, 21);
            this.defaultFllorComboBox.TabIndex = 6;
            // 
            // overrideFloorForUnitsCheckBox
            // 
            this.overrideFloorForUnitsCheckBox.AutoEllipsis = true;
            this.overrideFloorForUnitsCheckBox.Location = new System.Drawing.Point(15, 78);
            this.overrideFloorForUnitsCheckBox.Name = "overrideFloorForUnitsCheckBox";
            this.overrideFloorForUnitsCheckBox.Size = new System.Drawing.Size(379, 24);
            this.overrideFloorForUnitsCheckBox.TabIndex = 7;
            this.overrideFloorForUnitsCheckBox.Text = "@Override floor for all units";
            this.overrideFloorForUnitsCheckBox.UseVisualStyleBackColor = true;
            // 
            // SystemPartProperties
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(415, 158);
            this.Controls.Add(this.overrideFloorForUnitsCheckBox);
            this.Controls.Add(this.defaultFllorComboBox);
            this.Controls.Add(this.systemPartNameTextBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.defaultFloorLabel);
            this.Controls.Add(this.drawingLabelLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SystemPartProperties";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "@DrawingPropertiesForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label drawingLabelLabel;
        private System.Windows.Forms.Label defaultFloorLabel;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.TextBox systemPartNameTextBox;
        private System.Windows.Forms.ComboBox defaultFllorComboBox;
        private System.Windows.Forms.CheckBox overrideFloorForUnitsCheckBox;
    }
}
