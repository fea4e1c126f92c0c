namespace LanriDor.Forms.WizardSteps
{
    partial class SelectSplitModeStepControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rbSelectByIndoor = new System.Windows.Forms.RadioButton();
            this.rbSelectByOutdoor = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbSelectByIndoor
            // 
            this.rbSelectByIndoor.AutoEllipsis = true;
            this.rbSelectByIndoor.Location = new System.Drawing.Point(14, 44);
            this.rbSelectByIndoor.Name = "rbSelectByIndoor";
            this.rbSelectByIndoor.Size = new System.Drawing.Size(739, 17);
            this.rbSelectByIndoor.TabIndex = 6;
            this.rbSelectByIndoor.Text = "@Select by indoor unit first";
            this.rbSelectByIndoor.UseVisualStyleBackColor = true;
            // 
            // rbSelectByOutdoor
            // 
            this.rbSelectByOutdoor.AutoEllipsis = true;
            this.rbSelectByOutdoor.Checked = true;
            this.rbSelectByOutdoor.Location = new System.Drawing.Point(14, 21);
            this.rbSelectByOutdoor.Name = "rbSelectByOutdoor";
            this.rbSelectByOutdoor.Size = new System.Drawing.Size(739, 17);
            this.rbSelectByOutdoor.TabIndex = 5;
            this.rbSelectByOutdoor.Text = "@Select by outdoor unit first";
            this.rbSelectByOutdoor.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbSelectByOutdoor);
            this.groupBox1.Controls.Add(this.rbSelectByIndoor);
            this.groupBox1.Location = new System.Drawing.Point(12, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(759, 78);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // SelectFirstUnitTypeStepControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "SelectFirstUnitTypeStepControl";
            this.Size = new System.Drawing.Size(785, 368);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RadioButton rbSelectByIndoor;
        private System.Windows.Forms.RadioButton rbSelectByOutdoor;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
