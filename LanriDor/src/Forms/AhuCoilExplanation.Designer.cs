namespace LanriDor.Forms
{
    partial class AhuCoilExplanation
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
            this.pbAhuCoilExplanationImage = new System.Windows.Forms.PictureBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblDistanceBetweenTubeSheets = new System.Windows.Forms.Label();
            this.lblNumberOfPaths = new System.Windows.Forms.Label();
            this.lblNumberOfSteps = new System.Windows.Forms.Label();
            this.lblNumberOfRows = new System.Windows.Forms.Label();
            this.lblHeight = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbAhuCoilExplanationImage)).BeginInit();
            this.SuspendLayout();
            // 
            // pbAhuCoilExplanationImage
            // 
            this.pbAhuCoilExplanationImage.Dock = System.Windows.Forms.DockStyle.Top;
            this.pbAhuCoilExplanationImage.Location = new System.Drawing.Point(0, 0);
            this.pbAhuCoilExplanationImage.Name = "pbAhuCoilExplanationImage";
            this.pbAhuCoilExplanationImage.Size = new System.Drawing.Size(584, 378);
            this.pbAhuCoilExplanationImage.TabIndex = 0;
            this.pbAhuCoilExplanationImage.TabStop = false;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOk.Location = new System.Drawing.Point(497, 459);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "XOK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblDistanceBetweenTubeSheets
            // 
            this.lblDistanceBetweenTubeSheets.AutoEllipsis = true;
            this.lblDistanceBetweenTubeSheets.AutoSize = true;
            this.lblDistanceBetweenTubeSheets.Location = new System.Drawing.Point(12, 387);
            this.lblDistanceBetweenTubeSheets.Name = "lblDistanceBetweenTubeSheets";
            this.lblDistanceBetweenTubeSheets.Size = new System.Drawing.Size(156, 13);
            this.lblDistanceBetweenTubeSheets.TabIndex = 2;
            this.lblDistanceBetweenTubeSheets.Text = "XDistanceBetweenTubeSheets";
            // 
            // lblNumberOfPaths
            // 
            this.lblNumberOfPaths.AutoEllipsis = true;
            this.lblNumberOfPaths.AutoSize = true;
            this.lblNumberOfPaths.Location = new System.Drawing.Point(12, 407);
            this.lblNumberOfPaths.Name = "lblNumberOfPaths";
            this.lblNumberOfPaths.Size = new System.Drawing.Size(89, 13);
            this.lblNumberOfPaths.TabIndex = 3;
            this.lblNumberOfPaths.Text = "XNumberOfPaths";
            // 
            // lblNumberOfSteps
            // 
            this.lblNumberOfSteps.AutoEllipsis = true;
            this.lblNumberOfSteps.AutoSize = true;
            this.lblNumberOfSteps.Location = new System.Drawing.Point(12, 429);
            this.lblNumberOfSteps.Name = "lblNumberOfSteps";
            this.lblNumberOfSteps.Size = new System.Drawing.Size(89, 13);
            this.lblNumberOfSteps.TabIndex = 4;
            this.lblNumberOfSteps.Text = "XNumberOfSteps";
            // 
            // lblNumberOfRows
            // 
            this.lblNumberOfRows.AutoEllipsis = true;
            this.lblNumberOfRows.AutoSize = true;
            this.lblNumberOfRows.Location = new System.Drawing.Point(12, 450);
            this.lblNumberOfRows.Name = "lblNumberOfRows";
            this.lblNumberOfRows.Size = new System.Drawing.Size(89, 13);
            this.lblNumberOfRows.TabIndex = 5;
            this.lblNumberOfRows.Text = "XNumberOfRows";
            // 
            // lblHeight
            // 
            this.lblHeight.AutoEllipsis = true;
            this.lblHeight.AutoSize = true;
            this.lblHeight.Location = new System.Drawing.Point(12, 469);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(45, 13);
            this.lblHeight.TabIndex = 5;
            this.lblHeight.Text = "XHeight";
            // 
            // AhuCoilExplanation
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(584, 494);
            this.Controls.Add(this.lblHeight);
            this.Controls.Add(this.lblNumberOfRows);
            this.Controls.Add(this.lblNumberOfSteps);
            this.Controls.Add(this.lblNumberOfPaths);
            this.Controls.Add(this.lblDistanceBetweenTubeSheets);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.pbAhuCoilExplanationImage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AhuCoilExplanation";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AhuCoilExplanation";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AhuCoilExplanation_FormClosing);
            this.Shown += new System.EventHandler(this.AhuCoilExplanation_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pbAhuCoilExplanationImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox pbAhuCoilExplanationImage;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblDistanceBetweenTubeSheets;
        private System.Windows.Forms.Label lblNumberOfPaths;
        private System.Windows.Forms.Label lblNumberOfSteps;
        private System.Windows.Forms.Label lblNumberOfRows;
        private System.Windows.Forms.Label lblHeight;
    }
}
