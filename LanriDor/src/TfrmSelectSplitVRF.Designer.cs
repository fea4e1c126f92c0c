namespace LanriDor
{
    partial class TfrmSelectSplitVRF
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
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.typeSystem = new System.Windows.Forms.GroupBox();
            this.rbECOiSeries = new System.Windows.Forms.RadioButton();
            this.rbFSMulti = new System.Windows.Forms.RadioButton();
            this.groupVRF = new System.Windows.Forms.GroupBox();
            this.rd2pipe = new System.Windows.Forms.RadioButton();
            this.rd3pipe = new System.Windows.Forms.RadioButton();
            this.lbInstructions = new System.Windows.Forms.Label();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.systemTypeBox = new System.Windows.Forms.GroupBox();
            this.rdSplit = new System.Windows.Forms.RadioButton();
            this.rdVRF = new System.Windows.Forms.RadioButton();
            this.rdbMounting = new System.Windows.Forms.RadioButton();
            this.rdbPrinciple = new System.Windows.Forms.RadioButton();
            this.typeSystem.SuspendLayout();
            this.groupVRF.SuspendLayout();
            this.systemTypeBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ApplicationButtonKeyTip = "";
            this.ribbon.ApplicationIcon = null;
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.Name = "ribbon";
            this.ribbon.Size = new System.Drawing.Size(465, 28);
            // 
            // typeSystem
            // 
            this.typeSystem.AutoSize = true;
            this.typeSystem.Controls.Add(this.rbECOiSeries);
            this.typeSystem.Controls.Add(this.rbFSMulti);
            this.typeSystem.Location = new System.Drawing.Point(338, 67);
            this.typeSystem.Name = "typeSystem";
            this.typeSystem.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.typeSystem.Size = new System.Drawing.Size(113, 78);
            this.typeSystem.TabIndex = 2;
            this.typeSystem.TabStop = false;
            // 
            // rbECOiSeries
            // 
            this.rbECOiSeries.AutoSize = true;
            this.rbECOiSeries.Checked = true;
            this.rbECOiSeries.Location = new System.Drawing.Point(18, 20);
            this.rbECOiSeries.Name = "rbECOiSeries";
            this.rbECOiSeries.Size = new System.Drawing.Size(79, 17);
            this.rbECOiSeries.TabIndex = 0;
            this.rbECOiSeries.TabStop = true;
            this.rbECOiSeries.Text = "ECOi series";
            this.rbECOiSeries.UseVisualStyleBackColor = true;
            // 
            // rbFSMulti
            // 
            this.rbFSMulti.AutoSize = true;
            this.rbFSMulti.Location = new System.Drawing.Point(18, 44);
            this.rbFSMulti.Name = "rbFSMulti";
            this.rbFSMulti.Size = new System.Drawing.Size(62, 17);
            this.rbFSMulti.TabIndex = 1;
            this.rbFSMulti.Text = "FS Multi";
            this.rbFSMulti.UseVisualStyleBackColor = true;
            // 
            // groupVRF
            // 
            this.groupVRF.AutoSize = true;
            this.groupVRF.Controls.Add(this.rd2pipe);
            this.groupVRF.Controls.Add(this.rd3pipe);
            this.groupVRF.Location = new System.Drawing.Point(155, 67);
            this.groupVRF.Margin = new System.Windows.Forms.Padding(0);
            this.groupVRF.Name = "groupVRF";
            this.groupVRF.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.groupVRF.Size = new System.Drawing.Size(172, 78);
            this.groupVRF.TabIndex = 1;
            this.groupVRF.TabStop = false;
            this.groupVRF.Text = "VRF - Heat Recovery Options";
            // 
            // rd2pipe
            // 
            this.rd2pipe.AutoSize = true;
            this.rd2pipe.Checked = true;
            this.rd2pipe.Location = new System.Drawing.Point(16, 22);
            this.rd2pipe.Name = "rd2pipe";
            this.rd2pipe.Size = new System.Drawing.Size(112, 17);
            this.rd2pipe.TabIndex = 0;
            this.rd2pipe.TabStop = true;
            this.rd2pipe.Text = "2-Way Heat Pump";
            this.rd2pipe.UseVisualStyleBackColor = true;
            this.rd2pipe.CheckedChanged += new System.EventHandler(this.rd2wayChecked);
            // 
            // rd3pipe
            // 
            this.rd3pipe.AutoSize = true;
            this.rd3pipe.Location = new System.Drawing.Point(16, 44);
            this.rd3pipe.Name = "rd3pipe";
            this.rd3pipe.Size = new System.Drawing.Size(132, 17);
            this.rd3pipe.TabIndex = 1;
            this.rd3pipe.Text = "3-Way Heat Recovery";
            this.rd3pipe.UseVisualStyleBackColor = true;
            this.rd3pipe.CheckedChanged += new System.EventHandler(this.rd3wayChecked);
            // 
            // lbInstructions
            // 
            this.lbInstructions.AutoSize = true;
            this.lbInstructions.Location = new System.Drawing.Point(15, 41);
            this.lbInstructions.Name = "lbInstructions";
            this.lbInstructions.Size = new System.Drawing.Size(286, 13);
            this.lbInstructions.TabIndex = 5;
            this.lbInstructions.Text = "Please select which type of system you would like to build.";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(367, 156);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(275, 156);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(86, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // systemTypeBox
            // 
            this.systemTypeBox.AutoSize = true;
            this.systemTypeBox.Controls.Add(this.rdbPrinciple);
            this.systemTypeBox.Controls.Add(this.rdbMounting);
            this.systemTypeBox.Controls.Add(this.rdSplit);
            this.systemTypeBox.Controls.Add(this.rdVRF);
            this.systemTypeBox.Location = new System.Drawing.Point(7, 67);
            this.systemTypeBox.Name = "systemTypeBox";
            this.systemTypeBox.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.systemTypeBox.Size = new System.Drawing.Size(138, 79);
            this.systemTypeBox.TabIndex = 0;
            this.systemTypeBox.TabStop = false;
            // 
            // rdSplit
            // 
            this.rdSplit.AutoSize = true;
            this.rdSplit.Location = new System.Drawing.Point(17, 44);
            this.rdSplit.Name = "rdSplit";
            this.rdSplit.Size = new System.Drawing.Size(102, 17);
            this.rdSplit.TabIndex = 1;
            this.rdSplit.Text = "Commercial Split";
            this.rdSplit.UseVisualStyleBackColor = true;
            this.rdSplit.Visible = false;
            this.rdSplit.CheckedChanged += new System.EventHandler(this.rdSplit_CheckedChanged);
            // 
            // rdVRF
            // 
            this.rdVRF.AutoSize = true;
            this.rdVRF.Checked = true;
            this.rdVRF.Location = new System.Drawing.Point(17, 20);
            this.rdVRF.Name = "rdVRF";
            this.rdVRF.Size = new System.Drawing.Size(44, 17);
            this.rdVRF.TabIndex = 0;
            this.rdVRF.TabStop = true;
            this.rdVRF.Text = "VRF";
            this.rdVRF.UseVisualStyleBackColor = true;
            this.rdVRF.Visible = false;
            this.rdVRF.CheckedChanged += new System.EventHandler(this.rdVRF_CheckedChanged);
            // 
            // rdbMounting
            // 
            this.rdbMounting.AutoSize = true;
            this.rdbMounting.Location = new System.Drawing.Point(17, 45);
            this.rdbMounting.Name = "rdbMounting";
            this.rdbMounting.Size = new System.Drawing.Size(87, 17);
            this.rdbMounting.TabIndex = 2;
            this.rdbMounting.TabStop = true;
            this.rdbMounting.Text = "radioButton1";
            this.rdbMounting.UseVisualStyleBackColor = true;
            // 
            // rdbPrinciple
            // 
            this.rdbPrinciple.AutoSize = true;
            this.rdbPrinciple.Location = new System.Drawing.Point(17, 22);
            this.rdbPrinciple.Name = "rdbPrinciple";
            this.rdbPrinciple.Size = new System.Drawing.Size(87, 17);
            this.rdbPrinciple.TabIndex = 3;
            this.rdbPrinciple.TabStop = true;
            this.rdbPrinciple.Text = "radioButton2";
            this.rdbPrinciple.UseVisualStyleBackColor = true;
            // 
            // TfrmSelectSplitVRF
            // 
            this.AcceptButton = this.btnOk;
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(465, 191);
            this.Controls.Add(this.typeSystem);
            this.Controls.Add(this.groupVRF);
            this.Controls.Add(this.lbInstructions);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.ribbon);
            this.Controls.Add(this.systemTypeBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TfrmSelectSplitVRF";
            this.Ribbon = this.ribbon;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select System Type";
            this.Shown += new System.EventHandler(this.TfrmSelectSplitVRF_Shown);
            this.typeSystem.ResumeLayout(false);
            this.typeSystem.PerformLayout();
            this.groupVRF.ResumeLayout(false);
            this.groupVRF.PerformLayout();
            this.systemTypeBox.ResumeLayout(false);
            this.systemTypeBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private System.Windows.Forms.GroupBox typeSystem;
        private System.Windows.Forms.RadioButton rbECOiSeries;
        private System.Windows.Forms.RadioButton rbFSMulti;
        private System.Windows.Forms.GroupBox groupVRF;
        private System.Windows.Forms.RadioButton rd2pipe;
        private System.Windows.Forms.RadioButton rd3pipe;
        private System.Windows.Forms.Label lbInstructions;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private System.Windows.Forms.GroupBox systemTypeBox;
        private System.Windows.Forms.RadioButton rdSplit;
        private System.Windows.Forms.RadioButton rdVRF;
        private System.Windows.Forms.RadioButton rdbPrinciple;
        private System.Windows.Forms.RadioButton rdbMounting;
    }
}
