namespace LanriDor.Components
{
    partial class ScaleCtrl
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblEnterLength = new System.Windows.Forms.Label();
            this.txtEnteredLength = new System.Windows.Forms.NumericUpDown();
            this.btnSetLength = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.txtEnteredLength)).BeginInit();
            this.SuspendLayout();
            // 
            // lblEnterLength
            // 
            this.lblEnterLength.AutoEllipsis = true;
            this.lblEnterLength.AutoSize = true;
            this.lblEnterLength.Location = new System.Drawing.Point(2, 9);
            this.lblEnterLength.Name = "lblEnterLength";
            this.lblEnterLength.Size = new System.Drawing.Size(67, 13);
            this.lblEnterLength.TabIndex = 0;
            this.lblEnterLength.Text = "Enter length:";
            this.lblEnterLength.MouseEnter += new System.EventHandler(this.ScaleCtrl_MouseEnter);
            // 
            // txtEnteredLength
            // 
            this.txtEnteredLength.DecimalPlaces = 2;
            this.txtEnteredLength.Location = new System.Drawing.Point(74, 6);
            this.txtEnteredLength.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.txtEnteredLength.Name = "txtEnteredLength";
            this.txtEnteredLength.Size = new System.Drawing.Size(61, 20);
            this.txtEnteredLength.TabIndex = 1;
            this.txtEnteredLength.ValueChanged += new System.EventHandler(this.txtEnteredLength_ValueChanged);
            this.txtEnteredLength.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtEnteredLengthOnKeyDown);
            this.txtEnteredLength.MouseEnter += new System.EventHandler(this.ScaleCtrl_MouseEnter);
            // 
            // btnSetLength
            // 
            this.btnSetLength.AutoEllipsis = true;
            this.btnSetLength.Location = new System.Drawing.Point(37, 30);
            this.btnSetLength.Name = "btnSetLength";
            this.btnSetLength.Size = new System.Drawing.Size(65, 23);
            this.btnSetLength.TabIndex = 2;
            this.btnSetLength.Text = "OK";
            this.btnSetLength.UseVisualStyleBackColor = true;
            this.btnSetLength.Click += new System.EventHandler(this.btnSetLengthOnClick);
            this.btnSetLength.MouseEnter += new System.EventHandler(this.ScaleCtrl_MouseEnter);
            this.btnSetLength.MouseLeave += new System.EventHandler(this.ScaleCtrl_MouseLeave);
            // 
            // ScaleCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btnSetLength);
            this.Controls.Add(this.txtEnteredLength);
            this.Controls.Add(this.lblEnterLength);
            this.Name = "ScaleCtrl";
            this.Size = new System.Drawing.Size(141, 59);
            this.LocationChanged += new System.EventHandler(this.ScaleCtrl_LocationChanged);
            this.MouseEnter += new System.EventHandler(this.ScaleCtrl_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.ScaleCtrl_MouseLeave);
            ((System.ComponentModel.ISupportInitialize)(this.txtEnteredLength)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblEnterLength;
        private System.Windows.Forms.NumericUpDown txtEnteredLength;
        private System.Windows.Forms.Button btnSetLength;
    }
}
