namespace LanriDor
{
    partial class TControllerOptions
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
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lbControllerType = new System.Windows.Forms.Label();
            this.pnlOutdoor = new System.Windows.Forms.Panel();
            this.gcOutput = new System.Windows.Forms.GroupBox();
            this.chkAlarmOutput = new DevExpress.XtraEditors.CheckEdit();
            this.chkOperation = new DevExpress.XtraEditors.CheckEdit();
            this.gcInput = new System.Windows.Forms.GroupBox();
            this.chkDemand = new DevExpress.XtraEditors.CheckEdit();
            this.chkCollingHeating = new DevExpress.XtraEditors.CheckEdit();
            this.chkBatchOperation = new DevExpress.XtraEditors.CheckEdit();
            this.pnlIndoor = new System.Windows.Forms.Panel();
            this.gcOutput2 = new System.Windows.Forms.GroupBox();
            this.chkOutputAllOnOff = new DevExpress.XtraEditors.CheckEdit();
            this.chkOutputRoomtemp = new DevExpress.XtraEditors.CheckEdit();
            this.chkOutputOn = new DevExpress.XtraEditors.CheckEdit();
            this.gcInput2 = new System.Windows.Forms.GroupBox();
            this.chkInputAllLocal = new DevExpress.XtraEditors.CheckEdit();
            this.chkInputAllOnOff = new DevExpress.XtraEditors.CheckEdit();
            this.chkInputTmpSetting = new DevExpress.XtraEditors.CheckEdit();
            this.chkInputLocalProhibit = new DevExpress.XtraEditors.CheckEdit();
            this.chkInputOnOff = new DevExpress.XtraEditors.CheckEdit();
            this.pnlOutdoor.SuspendLayout();
            this.gcOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAlarmOutput.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOperation.Properties)).BeginInit();
            this.gcInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkDemand.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCollingHeating.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBatchOperation.Properties)).BeginInit();
            this.pnlIndoor.SuspendLayout();
            this.gcOutput2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkOutputAllOnOff.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOutputRoomtemp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOutputOn.Properties)).BeginInit();
            this.gcInput2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkInputAllLocal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInputAllOnOff.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInputTmpSetting.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInputLocalProhibit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInputOnOff.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnOk.Location = new System.Drawing.Point(296, 256);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 18;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(377, 256);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Text = "Ok";
            // 
            // lbControllerType
            // 
            this.lbControllerType.AutoSize = true;
            this.lbControllerType.Location = new System.Drawing.Point(13, 14);
            this.lbControllerType.Name = "lbControllerType";
            this.lbControllerType.Size = new System.Drawing.Size(35, 13);
            this.lbControllerType.TabIndex = 20;
            this.lbControllerType.Text = "label1";
            // 
            // pnlOutdoor
            // 
            this.pnlOutdoor.Controls.Add(this.gcOutput);
            this.pnlOutdoor.Controls.Add(this.gcInput);
            this.pnlOutdoor.Location = new System.Drawing.Point(16, 31);
            this.pnlOutdoor.Name = "pnlOutdoor";
            this.pnlOutdoor.Size = new System.Drawing.Size(486, 219);
            this.pnlOutdoor.TabIndex = 21;
            // 
            // gcOutput
            // 
            this.gcOutput.Controls.Add(this.chkAlarmOutput);
            this.gcOutput.Controls.Add(this.chkOperation);
            this.gcOutput.Location = new System.Drawing.Point(3, 124);
            this.gcOutput.Name = "gcOutput";
            this.gcOutput.Size = new System.Drawing.Size(457, 92);
            this.gcOutput.TabIndex = 3;
            this.gcOutput.TabStop = false;
            this.gcOutput.Text = "Output";
            // 
            // chkAlarmOutput
            // 
            this.chkAlarmOutput.Location = new System.Drawing.Point(17, 43);
            this.chkAlarmOutput.Name = "chkAlarmOutput";
            this.chkAlarmOutput.Properties.Caption = "Enabled";
            this.chkAlarmOutput.Size = new System.Drawing.Size(425, 19);
            this.chkAlarmOutput.TabIndex = 6;
            // 
            // chkOperation
            // 
            this.chkOperation.Location = new System.Drawing.Point(17, 19);
            this.chkOperation.Name = "chkOperation";
            this.chkOperation.Properties.Caption = "Enabled";
            this.chkOperation.Size = new System.Drawing.Size(425, 19);
            this.chkOperation.TabIndex = 5;
            // 
            // gcInput
            // 
            this.gcInput.Controls.Add(this.chkDemand);
            this.gcInput.Controls.Add(this.chkCollingHeating);
            this.gcInput.Controls.Add(this.chkBatchOperation);
            this.gcInput.Location = new System.Drawing.Point(3, 3);
            this.gcInput.Name = "gcInput";
            this.gcInput.Size = new System.Drawing.Size(457, 112);
            this.gcInput.TabIndex = 2;
            this.gcInput.TabStop = false;
            this.gcInput.Text = "Input";
            // 
            // chkDemand
            // 
            this.chkDemand.Location = new System.Drawing.Point(17, 67);
            this.chkDemand.Name = "chkDemand";
            this.chkDemand.Properties.Caption = "Enabled";
            this.chkDemand.Size = new System.Drawing.Size(425, 19);
            this.chkDemand.TabIndex = 7;
            // 
            // chkCollingHeating
            // 
            this.chkCollingHeating.Location = new System.Drawing.Point(17, 43);
            this.chkCollingHeating.Name = "chkCollingHeating";
            this.chkCollingHeating.Properties.Caption = "Enabled";
            this.chkCollingHeating.Size = new System.Drawing.Size(425, 19);
            this.chkCollingHeating.TabIndex = 6;
            // 
            // chkBatchOperation
            // 
            this.chkBatchOperation.Location = new System.Drawing.Point(17, 19);
            this.chkBatchOperation.Name = "chkBatchOperation";
            this.chkBatchOperation.Properties.Caption = "Enabled";
            this.chkBatchOperation.Size = new System.Drawing.Size(425, 19);
            this.chkBatchOperation.TabIndex = 5;
            // 
            // pnlIndoor
            // 
            this.pnlIndoor.Controls.Add(this.gcOutput2);
            this.pnlIndoor.Controls.Add(this.gcInput2);
            this.pnlIndoor.Location = new System.Drawing.Point(16, 30);
            this.pnlIndoor.Name = "pnlIndoor";
            this.pnlIndoor.Size = new System.Drawing.Size(486, 219);
            this.pnlIndoor.TabIndex = 22;
            // 
            // gcOutput2
            // 
            this.gcOutput2.Controls.Add(this.chkOutputAllOnOff);
            this.gcOutput2.Controls.Add(this.chkOutputRoomtemp);
            this.gcOutput2.Controls.Add(this.chkOutputOn);
            this.gcOutput2.Location = new System.Drawing.Point(3, 124);
            this.gcOutput2.Name = "gcOutput2";
            this.gcOutput2.Size = new System.Drawing.Size(433, 92);
            this.gcOutput2.TabIndex = 3;
            this.gcOutput2.TabStop = false;
            this.gcOutput2.Text = "Output";
            // 
            // chkOutputAllOnOff
            // 
            this.chkOutputAllOnOff.Location = new System.Drawing.Point(16, 67);
            this.chkOutputAllOnOff.Name = "chkOutputAllOnOff";
            this.chkOutputAllOnOff.Properties.Caption = "Enabled";
            this.chkOutputAllOnOff.Size = new System.Drawing.Size(399, 19);
            this.chkOutputAllOnOff.TabIndex = 7;
            // 
            // chkOutputRoomtemp
            // 
            this.chkOutputRoomtemp.Location = new System.Drawing.Point(16, 43);
            this.chkOutputRoomtemp.Name = "chkOutputRoomtemp";
            this.chkOutputRoomtemp.Properties.Caption = "Enabled";
            this.chkOutputRoomtemp.Size = new System.Drawing.Size(411, 19);
            this.chkOutputRoomtemp.TabIndex = 6;
            // 
            // chkOutputOn
            // 
            this.chkOutputOn.Location = new System.Drawing.Point(16, 19);
            this.chkOutputOn.Name = "chkOutputOn";
            this.chkOutputOn.Properties.Caption = "Enabled";
            this.chkOutputOn.Size = new System.Drawing.Size(399, 19);
            this.chkOutputOn.TabIndex = 5;
            // 
            // gcInput2
            // 
            this.gcInput2.Controls.Add(this.chkInputAllLocal);
            this.gcInput2.Controls.Add(this.chkInputAllOnOff);
            this.gcInput2.Controls.Add(this.chkInputTmpSetting);
            this.gcInput2.Controls.Add(this.chkInputLocalProhibit);
            this.gcInput2.Controls.Add(this.chkInputOnOff);
            this.gcInput2.Location = new System.Drawing.Point(3, 3);
            this.gcInput2.Name = "gcInput2";
            this.gcInput2.Size = new System.Drawing.Size(433, 112);
            this.gcInput2.TabIndex = 2;
            this.gcInput2.TabStop = false;
            this.gcInput2.Text = "Input";
            // 
            // chkInputAllLocal
            // 
            this.chkInputAllLocal.Location = new System.Drawing.Point(218, 43);
            this.chkInputAllLocal.Name = "chkInputAllLocal";
            this.chkInputAllLocal.Properties.Caption = "Enabled";
            this.chkInputAllLocal.Size = new System.Drawing.Size(209, 19);
            this.chkInputAllLocal.TabIndex = 9;
            // 
            // chkInputAllOnOff
            // 
            this.chkInputAllOnOff.Location = new System.Drawing.Point(218, 19);
            this.chkInputAllOnOff.Name = "chkInputAllOnOff";
            this.chkInputAllOnOff.Properties.Caption = "Enabled";
            this.chkInputAllOnOff.Size = new System.Drawing.Size(209, 19);
            this.chkInputAllOnOff.TabIndex = 8;
            // 
            // chkInputTmpSetting
            // 
            this.chkInputTmpSetting.Location = new System.Drawing.Point(16, 67);
            this.chkInputTmpSetting.Name = "chkInputTmpSetting";
            this.chkInputTmpSetting.Properties.Caption = "Enabled";
            this.chkInputTmpSetting.Size = new System.Drawing.Size(411, 19);
            this.chkInputTmpSetting.TabIndex = 7;
            // 
            // chkInputLocalProhibit
            // 
            this.chkInputLocalProhibit.Location = new System.Drawing.Point(16, 43);
            this.chkInputLocalProhibit.Name = "chkInputLocalProhibit";
            this.chkInputLocalProhibit.Properties.Caption = "Enabled";
            this.chkInputLocalProhibit.Size = new System.Drawing.Size(196, 19);
            this.chkInputLocalProhibit.TabIndex = 6;
            // 
            // chkInputOnOff
            // 
            this.chkInputOnOff.Location = new System.Drawing.Point(16, 19);
            this.chkInputOnOff.Name = "chkInputOnOff";
            this.chkInputOnOff.Properties.Caption = "Enabled";
            this.chkInputOnOff.Size = new System.Drawing.Size(196, 19);
            this.chkInputOnOff.TabIndex = 5;
            // 
            // TControllerOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(470, 291);
            this.Controls.Add(this.pnlIndoor);
            this.Controls.Add(this.pnlOutdoor);
            this.Controls.Add(this.lbControllerType);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TControllerOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TControllerOptions";
            this.Load += new System.EventHandler(this.TControllerOptions_Load);
            this.pnlOutdoor.ResumeLayout(false);
            this.gcOutput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkAlarmOutput.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOperation.Properties)).EndInit();
            this.gcInput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkDemand.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCollingHeating.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBatchOperation.Properties)).EndInit();
            this.pnlIndoor.ResumeLayout(false);
            this.gcOutput2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkOutputAllOnOff.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOutputRoomtemp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOutputOn.Properties)).EndInit();
            this.gcInput2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkInputAllLocal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInputAllOnOff.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInputTmpSetting.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInputLocalProhibit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInputOnOff.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private System.Windows.Forms.Label lbControllerType;
        private System.Windows.Forms.Panel pnlOutdoor;
        private System.Windows.Forms.GroupBox gcOutput;
        private System.Windows.Forms.GroupBox gcInput;
        private System.Windows.Forms.Panel pnlIndoor;
        private System.Windows.Forms.GroupBox gcOutput2;
        private System.Windows.Forms.GroupBox gcInput2;
        private DevExpress.XtraEditors.CheckEdit chkAlarmOutput;
        private DevExpress.XtraEditors.CheckEdit chkOperation;
        private DevExpress.XtraEditors.CheckEdit chkDemand;
        private DevExpress.XtraEditors.CheckEdit chkCollingHeating;
        private DevExpress.XtraEditors.CheckEdit chkBatchOperation;
        private DevExpress.XtraEditors.CheckEdit chkOutputAllOnOff;
        private DevExpress.XtraEditors.CheckEdit chkOutputRoomtemp;
        private DevExpress.XtraEditors.CheckEdit chkOutputOn;
        private DevExpress.XtraEditors.CheckEdit chkInputAllLocal;
        private DevExpress.XtraEditors.CheckEdit chkInputAllOnOff;
        private DevExpress.XtraEditors.CheckEdit chkInputTmpSetting;
        private DevExpress.XtraEditors.CheckEdit chkInputLocalProhibit;
        private DevExpress.XtraEditors.CheckEdit chkInputOnOff;
    }
}
