namespace LanriDor
{
    partial class TfrmReqImport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        public System.Windows.Forms.CheckBox chkCooling;
        public System.Windows.Forms.CheckBox chkHeating;
        public System.Windows.Forms.CheckBox chkSensible;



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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkCooling = new System.Windows.Forms.CheckBox();
            this.chkSensible = new System.Windows.Forms.CheckBox();
            this.chkHeating = new System.Windows.Forms.CheckBox();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // chkCooling
            // 
            this.chkCooling.AutoSize = true;
            this.chkCooling.Location = new System.Drawing.Point(13, 13);
            this.chkCooling.Name = "chkCooling";
            this.chkCooling.Size = new System.Drawing.Size(88, 17);
            this.chkCooling.TabIndex = 0;
            this.chkCooling.Text = "Total Cooling";
            this.chkCooling.UseVisualStyleBackColor = true;
            // 
            // chkSensible
            // 
            this.chkSensible.AutoSize = true;
            this.chkSensible.Checked = true;
            this.chkSensible.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSensible.Location = new System.Drawing.Point(13, 46);
            this.chkSensible.Name = "chkSensible";
            this.chkSensible.Size = new System.Drawing.Size(104, 17);
            this.chkSensible.TabIndex = 1;
            this.chkSensible.Text = "Sensible Cooling";
            this.chkSensible.UseVisualStyleBackColor = true;
            // 
            // chkHeating
            // 
            this.chkHeating.AutoSize = true;
            this.chkHeating.Location = new System.Drawing.Point(13, 80);
            this.chkHeating.Name = "chkHeating";
            this.chkHeating.Size = new System.Drawing.Size(90, 17);
            this.chkHeating.TabIndex = 2;
            this.chkHeating.Text = "Total Heating";
            this.chkHeating.UseVisualStyleBackColor = true;
            this.chkHeating.Visible = false;
            // 
            // btnOk
            // 
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(79, 118);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 17;
            this.btnOk.Text = "Ok";
            // 
            // TfrmReqImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(160, 149);
            this.ControlBox = false;
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.chkHeating);
            this.Controls.Add(this.chkSensible);
            this.Controls.Add(this.chkCooling);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "TfrmReqImport";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Use Fields";
            this.Load += new System.EventHandler(this.TfrmReqImport_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
