namespace LanriDor.Forms
{
    partial class ExportOptionsForm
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
            this.components = new System.ComponentModel.Container();
            this.systemsGroupBox = new System.Windows.Forms.GroupBox();
            this.systemsCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.exportButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.exportProjectWiringCheckBox = new System.Windows.Forms.CheckBox();
            this.exportPipingCheckBox = new System.Windows.Forms.CheckBox();
            this.exportPowerWiringCheckBox = new System.Windows.Forms.CheckBox();
            this.exportMountingSchemeCheckBox = new System.Windows.Forms.CheckBox();
            this.exportSystemWiringCheckBox = new System.Windows.Forms.CheckBox();
            this.mergeMaximumRadioButton = new System.Windows.Forms.RadioButton();
            this.mergeMinimumRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.selectAllCheckBox = new System.Windows.Forms.CheckBox();
            this.archiveCheckBox = new System.Windows.Forms.CheckBox();
            this.exportOptionsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.systemsGroupBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exportOptionsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // systemsGroupBox
            // 
            this.systemsGroupBox.Controls.Add(this.systemsCheckedListBox);
            this.systemsGroupBox.Location = new System.Drawing.Point(12, 6);
            this.systemsGroupBox.Name = "systemsGroupBox";
            this.systemsGroupBox.Size = new System.Drawing.Size(383, 148);
            this.systemsGroupBox.TabIndex = 0;
            this.systemsGroupBox.TabStop = false;
            this.systemsGroupBox.Text = "systemsGroupBox";
            // 
            // systemsCheckedListBox
            // 
            this.systemsCheckedListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.systemsCheckedListBox.FormattingEnabled = true;
            this.systemsCheckedListBox.Location = new System.Drawing.Point(3, 16);
            this.systemsCheckedListBox.Name = "systemsCheckedListBox";
            this.systemsCheckedListBox.Size = new System.Drawing.Size(377, 129);
            this.systemsCheckedListBox.TabIndex = 0;
            // 
            // exportButton
            // 
            this.exportButton.AutoEllipsis = true;
            this.exportButton.Location = new System.Drawing.Point(111, 423);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(75, 23);
            this.exportButton.TabIndex = 2;
            this.exportButton.Text = "exportButton";
            this.exportButton.UseVisualStyleBackColor = true;
            this.exportButton.Click += new System.EventHandler(this.OkButtonOnClick);
            // 
            // cancelButton
            // 
            this.cancelButton.AutoEllipsis = true;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(224, 423);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // exportProjectWiringCheckBox
            // 
            this.exportProjectWiringCheckBox.AutoEllipsis = true;
            this.exportProjectWiringCheckBox.Checked = true;
            this.exportProjectWiringCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.exportProjectWiringCheckBox.Location = new System.Drawing.Point(12, 187);
            this.exportProjectWiringCheckBox.Name = "exportProjectWiringCheckBox";
            this.exportProjectWiringCheckBox.Size = new System.Drawing.Size(383, 17);
            this.exportProjectWiringCheckBox.TabIndex = 4;
            this.exportProjectWiringCheckBox.Text = "exportProjectWiringCheckBox";
            this.exportProjectWiringCheckBox.UseVisualStyleBackColor = true;
            // 
            // exportPipingCheckBox
            // 
            this.exportPipingCheckBox.AutoEllipsis = true;
            this.exportPipingCheckBox.Checked = true;
            this.exportPipingCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.exportPipingCheckBox.Location = new System.Drawing.Point(12, 213);
            this.exportPipingCheckBox.Name = "exportPipingCheckBox";
            this.exportPipingCheckBox.Size = new System.Drawing.Size(383, 17);
            this.exportPipingCheckBox.TabIndex = 5;
            this.exportPipingCheckBox.Text = "exportPipingCheckBox";
            this.exportPipingCheckBox.UseVisualStyleBackColor = true;
            // 
            // exportPowerWiringCheckBox
            // 
            this.exportPowerWiringCheckBox.AutoEllipsis = true;
            this.exportPowerWiringCheckBox.Checked = true;
            this.exportPowerWiringCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.exportPowerWiringCheckBox.Location = new System.Drawing.Point(12, 265);
            this.exportPowerWiringCheckBox.Name = "exportPowerWiringCheckBox";
            this.exportPowerWiringCheckBox.Size = new System.Drawing.Size(383, 17);
            this.exportPowerWiringCheckBox.TabIndex = 7;
            this.exportPowerWiringCheckBox.Text = "exportPowerWiringCheckBox";
            this.exportPowerWiringCheckBox.UseVisualStyleBackColor = true;
            // 
            // exportMountingSchemeCheckBox
            // 
            this.exportMountingSchemeCheckBox.AutoEllipsis = true;
            this.exportMountingSchemeCheckBox.Checked = true;
            this.exportMountingSchemeCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.exportMountingSchemeCheckBox.Location = new System.Drawing.Point(12, 291);
            this.exportMountingSchemeCheckBox.Name = "exportMountingSchemeCheckBox";
            this.exportMountingSchemeCheckBox.Size = new System.Drawing.Size(383, 17);
            this.exportMountingSchemeCheckBox.TabIndex = 8;
            this.exportMountingSchemeCheckBox.Text = "exportMountingSchemeCheckBox";
            this.exportMountingSchemeCheckBox.UseVisualStyleBackColor = true;
            this.exportMountingSchemeCheckBox.CheckedChanged += new System.EventHandler(this.ExportMountingSchemeOnCheckedChanged);
            // 
            // exportSystemWiringCheckBox
            // 
            this.exportSystemWiringCheckBox.AutoEllipsis = true;
            this.exportSystemWiringCheckBox.Checked = true;
            this.exportSystemWiringCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.exportSystemWiringCheckBox.Location = new System.Drawing.Point(12, 239);
            this.exportSystemWiringCheckBox.Name = "exportSystemWiringCheckBox";
            this.exportSystemWiringCheckBox.Size = new System.Drawing.Size(383, 17);
            this.exportSystemWiringCheckBox.TabIndex = 10;
            this.exportSystemWiringCheckBox.Text = "exportSystemWiringCheckBox";
            this.exportSystemWiringCheckBox.UseVisualStyleBackColor = true;
            // 
            // mergeMaximumRadioButton
            // 
            this.mergeMaximumRadioButton.AutoEllipsis = true;
            this.mergeMaximumRadioButton.Checked = true;
            this.mergeMaximumRadioButton.Location = new System.Drawing.Point(6, 12);
            this.mergeMaximumRadioButton.Name = "mergeMaximumRadioButton";
            this.mergeMaximumRadioButton.Size = new System.Drawing.Size(368, 24);
            this.mergeMaximumRadioButton.TabIndex = 11;
            this.mergeMaximumRadioButton.TabStop = true;
            this.mergeMaximumRadioButton.Text = "mergeMaximumRadioButton";
            this.mergeMaximumRadioButton.UseVisualStyleBackColor = true;
            // 
            // mergeMinimumRadioButton
            // 
            this.mergeMinimumRadioButton.AutoEllipsis = true;
            this.mergeMinimumRadioButton.Location = new System.Drawing.Point(6, 37);
            this.mergeMinimumRadioButton.Name = "mergeMinimumRadioButton";
            this.mergeMinimumRadioButton.Size = new System.Drawing.Size(368, 24);
            this.mergeMinimumRadioButton.TabIndex = 12;
            this.mergeMinimumRadioButton.TabStop = true;
            this.mergeMinimumRadioButton.Text = "mergeMinimumRadioButton";
            this.mergeMinimumRadioButton.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.mergeMaximumRadioButton);
            this.groupBox1.Controls.Add(this.mergeMinimumRadioButton);
            this.groupBox1.Location = new System.Drawing.Point(12, 312);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(380, 71);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            // 
            // selectAllCheckBox
            // 
            this.selectAllCheckBox.AutoEllipsis = true;
            this.selectAllCheckBox.Checked = true;
            this.selectAllCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.selectAllCheckBox.Location = new System.Drawing.Point(12, 162);
            this.selectAllCheckBox.Name = "selectAllCheckBox";
            this.selectAllCheckBox.Size = new System.Drawing.Size(383, 17);
            this.selectAllCheckBox.TabIndex = 14;
            this.selectAllCheckBox.Text = "@SelectAll";
            this.selectAllCheckBox.UseVisualStyleBackColor = true;
            // 
            // archiveCheckBox
            // 
            this.archiveCheckBox.AutoEllipsis = true;
            this.archiveCheckBox.Checked = true;
            this.archiveCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.archiveCheckBox.Location = new System.Drawing.Point(12, 395);
            this.archiveCheckBox.Name = "archiveCheckBox";
            this.archiveCheckBox.Size = new System.Drawing.Size(383, 17);
            this.archiveCheckBox.TabIndex = 15;
            this.archiveCheckBox.Text = "@Export Project as a Zip File";
            this.archiveCheckBox.UseVisualStyleBackColor = true;
            // 
            // exportOptionsBindingSource
            // 
            this.exportOptionsBindingSource.DataSource = typeof(LanriDor.Persistence.ExportOptions);
            // 
            // ExportOptionsForm
            // 
            this.AcceptButton = this.exportButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(407, 452);
            this.Controls.Add(this.archiveCheckBox);
            this.Controls.Add(this.selectAllCheckBox);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.exportSystemWiringCheckBox);
            this.Controls.Add(this.exportMountingSchemeCheckBox);
            this.Controls.Add(this.exportPowerWiringCheckBox);
            this.Controls.Add(this.exportPipingCheckBox);
            this.Controls.Add(this.exportProjectWiringCheckBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.exportButton);
            this.Controls.Add(this.systemsGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportOptionsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ExportOptionsForm";
            this.systemsGroupBox.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exportOptionsBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox systemsGroupBox;
        private System.Windows.Forms.CheckedListBox systemsCheckedListBox;
        private System.Windows.Forms.Button exportButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.CheckBox exportProjectWiringCheckBox;
        private System.Windows.Forms.BindingSource exportOptionsBindingSource;
        private System.Windows.Forms.CheckBox exportPipingCheckBox;
        private System.Windows.Forms.CheckBox exportPowerWiringCheckBox;
        private System.Windows.Forms.CheckBox exportMountingSchemeCheckBox;
        private System.Windows.Forms.CheckBox exportSystemWiringCheckBox;
        private System.Windows.Forms.RadioButton mergeMaximumRadioButton;
        private System.Windows.Forms.RadioButton mergeMinimumRadioButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox selectAllCheckBox;
        private System.Windows.Forms.CheckBox archiveCheckBox;
    }
}
