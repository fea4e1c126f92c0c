namespace LanriDor.Forms.WizardSteps
{
    partial class ConfigureSystemStepControl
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

        private void InitializeComponent()
        {
            this.mountingRadioButton = new System.Windows.Forms.RadioButton();
            this.principleRadioButton = new System.Windows.Forms.RadioButton();
            this.vrfOptionsGroupBox = new System.Windows.Forms.GroupBox();
            this.threeWayRadioButton = new System.Windows.Forms.RadioButton();
            this.twoWayRadioButton = new System.Windows.Forms.RadioButton();
            this.systemTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.systemSourceGroupBox = new System.Windows.Forms.GroupBox();
            this.splitRadioButton = new System.Windows.Forms.RadioButton();
            this.gasRadioButton = new System.Windows.Forms.RadioButton();
            this.vrfRadioButton = new System.Windows.Forms.RadioButton();
            this.systemSeriesGroupBox = new System.Windows.Forms.GroupBox();
            this.fsMultiRadioButton = new System.Windows.Forms.RadioButton();
            this.electricRadioButton = new System.Windows.Forms.RadioButton();
            this.projectNameGroupBox = new System.Windows.Forms.GroupBox();
            this.textBoxProjectName = new System.Windows.Forms.TextBox();
            this.panelSystemProperties = new System.Windows.Forms.Panel();
            this.vrfOptionsGroupBox.SuspendLayout();
            this.systemTypeGroupBox.SuspendLayout();
            this.systemSourceGroupBox.SuspendLayout();
            this.systemSeriesGroupBox.SuspendLayout();
            this.projectNameGroupBox.SuspendLayout();
            this.panelSystemProperties.SuspendLayout();
            this.SuspendLayout();
            // 
            // mountingRadioButton
            // 
            this.mountingRadioButton.AutoEllipsis = true;
            this.mountingRadioButton.Location = new System.Drawing.Point(16, 42);
            this.mountingRadioButton.Name = "mountingRadioButton";
            this.mountingRadioButton.Size = new System.Drawing.Size(749, 17);
            this.mountingRadioButton.TabIndex = 1;
            this.mountingRadioButton.TabStop = true;
            this.mountingRadioButton.Text = "@Mounting";
            this.mountingRadioButton.UseVisualStyleBackColor = true;
            // 
            // principleRadioButton
            // 
            this.principleRadioButton.AutoEllipsis = true;
            this.principleRadioButton.Location = new System.Drawing.Point(16, 19);
            this.principleRadioButton.Name = "principleRadioButton";
            this.principleRadioButton.Size = new System.Drawing.Size(749, 17);
            this.principleRadioButton.TabIndex = 0;
            this.principleRadioButton.TabStop = true;
            this.principleRadioButton.Text = "@Principle";
            this.principleRadioButton.UseVisualStyleBackColor = true;
            // 
            // vrfOptionsGroupBox
            // 
            this.vrfOptionsGroupBox.Controls.Add(this.threeWayRadioButton);
            this.vrfOptionsGroupBox.Controls.Add(this.twoWayRadioButton);
            this.vrfOptionsGroupBox.Location = new System.Drawing.Point(0, 239);
            this.vrfOptionsGroupBox.Name = "vrfOptionsGroupBox";
            this.vrfOptionsGroupBox.Size = new System.Drawing.Size(771, 71);
            this.vrfOptionsGroupBox.TabIndex = 8;
            this.vrfOptionsGroupBox.TabStop = false;
            // 
            // threeWayRadioButton
            // 
            this.threeWayRadioButton.AutoEllipsis = true;
            this.threeWayRadioButton.Location = new System.Drawing.Point(16, 42);
            this.threeWayRadioButton.Name = "threeWayRadioButton";
            this.threeWayRadioButton.Size = new System.Drawing.Size(749, 17);
            this.threeWayRadioButton.TabIndex = 3;
            this.threeWayRadioButton.Text = "@3 Way (simultaneous cooling && heating)";
            this.threeWayRadioButton.UseVisualStyleBackColor = true;
            // 
            // twoWayRadioButton
            // 
            this.twoWayRadioButton.AutoEllipsis = true;
            this.twoWayRadioButton.Location = new System.Drawing.Point(16, 19);
            this.twoWayRadioButton.Name = "twoWayRadioButton";
            this.twoWayRadioButton.Size = new System.Drawing.Size(749, 17);
            this.twoWayRadioButton.TabIndex = 2;
            this.twoWayRadioButton.Text = "@2 Way";
            this.twoWayRadioButton.UseVisualStyleBackColor = true;
            // 
            // systemTypeGroupBox
            // 
            this.systemTypeGroupBox.Controls.Add(this.mountingRadioButton);
            this.systemTypeGroupBox.Controls.Add(this.principleRadioButton);
            this.systemTypeGroupBox.Location = new System.Drawing.Point(0, 0);
            this.systemTypeGroupBox.Name = "systemTypeGroupBox";
            this.systemTypeGroupBox.Size = new System.Drawing.Size(771, 68);
            this.systemTypeGroupBox.TabIndex = 9;
            this.systemTypeGroupBox.TabStop = false;
            this.systemTypeGroupBox.Text = "@System type";
            // 
            // systemSourceGroupBox
            // 
            this.systemSourceGroupBox.Controls.Add(this.splitRadioButton);
            this.systemSourceGroupBox.Controls.Add(this.vrfRadioButton);
            this.systemSourceGroupBox.Location = new System.Drawing.Point(0, 71);
            this.systemSourceGroupBox.Name = "systemSourceGroupBox";
            this.systemSourceGroupBox.Size = new System.Drawing.Size(771, 71);
            this.systemSourceGroupBox.TabIndex = 11;
            this.systemSourceGroupBox.TabStop = false;
            // 
            // splitRadioButton
            // 
            this.splitRadioButton.AutoEllipsis = true;
            this.splitRadioButton.Location = new System.Drawing.Point(15, 42);
            this.splitRadioButton.Name = "splitRadioButton";
            this.splitRadioButton.Size = new System.Drawing.Size(749, 17);
            this.splitRadioButton.TabIndex = 4;
            this.splitRadioButton.TabStop = true;
            this.splitRadioButton.Text = "@Split";
            this.splitRadioButton.UseVisualStyleBackColor = true;
            this.splitRadioButton.CheckedChanged += new System.EventHandler(this.SplitRadioButtonOnCheckedChanged);
            // 
            // gasRadioButton
            // 
            this.gasRadioButton.AutoEllipsis = true;
            this.gasRadioButton.Location = new System.Drawing.Point(16, 37);
            this.gasRadioButton.Name = "gasRadioButton";
            this.gasRadioButton.Size = new System.Drawing.Size(749, 17);
            this.gasRadioButton.TabIndex = 3;
            this.gasRadioButton.Text = "@Gas Driven VRF";
            this.gasRadioButton.UseVisualStyleBackColor = true;
            // 
            // vrfRadioButton
            // 
            this.vrfRadioButton.AutoEllipsis = true;
            this.vrfRadioButton.Location = new System.Drawing.Point(15, 19);
            this.vrfRadioButton.Name = "vrfRadioButton";
            this.vrfRadioButton.Size = new System.Drawing.Size(749, 17);
            this.vrfRadioButton.TabIndex = 2;
            this.vrfRadioButton.Text = "@Vrf VRF";
            this.vrfRadioButton.UseVisualStyleBackColor = true;
            // 
            // systemSeriesGroupBox
            // 
            this.systemSeriesGroupBox.Controls.Add(this.fsMultiRadioButton);
            this.systemSeriesGroupBox.Controls.Add(this.gasRadioButton);
            this.systemSeriesGroupBox.Controls.Add(this.electricRadioButton);
            this.systemSeriesGroupBox.Location = new System.Drawing.Point(0, 145);
            this.systemSeriesGroupBox.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.systemSeriesGroupBox.Name = "systemSeriesGroupBox";
            this.systemSeriesGroupBox.Size = new System.Drawing.Size(771, 89);
            this.systemSeriesGroupBox.TabIndex = 10;
            this.systemSeriesGroupBox.TabStop = false;
            // 
            // fsMultiRadioButton
            // 
            this.fsMultiRadioButton.AutoEllipsis = true;
            this.fsMultiRadioButton.Location = new System.Drawing.Point(17, 59);
            this.fsMultiRadioButton.Name = "fsMultiRadioButton";
            this.fsMultiRadioButton.Size = new System.Drawing.Size(748, 17);
            this.fsMultiRadioButton.TabIndex = 1;
            this.fsMultiRadioButton.Text = "@FS Multi";
            this.fsMultiRadioButton.UseVisualStyleBackColor = true;
            this.fsMultiRadioButton.CheckedChanged += new System.EventHandler(this.FsMultiRadioButtonOnCheckedChanged);
            // 
            // electricRadioButton
            // 
            this.electricRadioButton.AutoEllipsis = true;
            this.electricRadioButton.Location = new System.Drawing.Point(17, 14);
            this.electricRadioButton.Name = "electricRadioButton";
            this.electricRadioButton.Size = new System.Drawing.Size(748, 17);
            this.electricRadioButton.TabIndex = 0;
            this.electricRadioButton.Text = "@ECOi series";
            this.electricRadioButton.UseVisualStyleBackColor = true;
            // 
            // projectNameGroupBox
            // 
            this.projectNameGroupBox.Controls.Add(this.textBoxProjectName);
            this.projectNameGroupBox.Location = new System.Drawing.Point(11, 3);
            this.projectNameGroupBox.Name = "projectNameGroupBox";
            this.projectNameGroupBox.Size = new System.Drawing.Size(771, 45);
            this.projectNameGroupBox.TabIndex = 10;
            this.projectNameGroupBox.TabStop = false;
            this.projectNameGroupBox.Text = "@Project Name";
            // 
            // textBoxProjectName
            // 
            this.textBoxProjectName.Location = new System.Drawing.Point(16, 19);
            this.textBoxProjectName.Name = "textBoxProjectName";
            this.textBoxProjectName.Size = new System.Drawing.Size(150, 20);
            this.textBoxProjectName.TabIndex = 1;
            // 
            // panelSystemProperties
            // 
            this.panelSystemProperties.Controls.Add(this.systemTypeGroupBox);
            this.panelSystemProperties.Controls.Add(this.vrfOptionsGroupBox);
            this.panelSystemProperties.Controls.Add(this.systemSourceGroupBox);
            this.panelSystemProperties.Controls.Add(this.systemSeriesGroupBox);
            this.panelSystemProperties.Location = new System.Drawing.Point(11, 51);
            this.panelSystemProperties.Name = "panelSystemProperties";
            this.panelSystemProperties.Size = new System.Drawing.Size(771, 313);
            this.panelSystemProperties.TabIndex = 12;
            // 
            // ConfigureSystemStepControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelSystemProperties);
            this.Controls.Add(this.projectNameGroupBox);
            this.Name = "ConfigureSystemStepControl";
            this.Size = new System.Drawing.Size(795, 428);
            this.vrfOptionsGroupBox.ResumeLayout(false);
            this.systemTypeGroupBox.ResumeLayout(false);
            this.systemSourceGroupBox.ResumeLayout(false);
            this.systemSeriesGroupBox.ResumeLayout(false);
            this.projectNameGroupBox.ResumeLayout(false);
            this.projectNameGroupBox.PerformLayout();
            this.panelSystemProperties.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.RadioButton mountingRadioButton;
        private System.Windows.Forms.RadioButton principleRadioButton;
        private System.Windows.Forms.GroupBox vrfOptionsGroupBox;
        private System.Windows.Forms.RadioButton threeWayRadioButton;
        private System.Windows.Forms.RadioButton twoWayRadioButton;
        private System.Windows.Forms.GroupBox systemTypeGroupBox;
        private System.Windows.Forms.GroupBox systemSourceGroupBox;
        private System.Windows.Forms.RadioButton gasRadioButton;
        private System.Windows.Forms.RadioButton vrfRadioButton;
        private System.Windows.Forms.GroupBox systemSeriesGroupBox;
        private System.Windows.Forms.RadioButton fsMultiRadioButton;
        private System.Windows.Forms.RadioButton electricRadioButton;
        private System.Windows.Forms.RadioButton splitRadioButton;
        private System.Windows.Forms.GroupBox projectNameGroupBox;
        private System.Windows.Forms.TextBox textBoxProjectName;
        private System.Windows.Forms.Panel panelSystemProperties;
    }
}
