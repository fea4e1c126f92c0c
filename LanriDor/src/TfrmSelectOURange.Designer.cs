namespace LanriDor
{
    partial class TfrmSelectOURange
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnFinish = new DevExpress.XtraEditors.SimpleButton();
            this.comboProductRange = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbProductRange = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SVKCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.comboProductRange.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFinish
            // 
            this.btnFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnFinish.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnFinish.Location = new System.Drawing.Point(154, 60);
            this.btnFinish.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(75, 23);
            this.btnFinish.TabIndex = 1;
            this.btnFinish.Text = "Select";
            // 
            // comboProductRange
            // 
            this.comboProductRange.Location = new System.Drawing.Point(12, 26);
            this.comboProductRange.Name = "comboProductRange";
            this.comboProductRange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboProductRange.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboProductRange.Size = new System.Drawing.Size(300, 20);
            this.comboProductRange.TabIndex = 0;
            // 
            // lbProductRange
            // 
            this.lbProductRange.Location = new System.Drawing.Point(12, 7);
            this.lbProductRange.Name = "lbProductRange";
            this.lbProductRange.Size = new System.Drawing.Size(71, 13);
            this.lbProductRange.TabIndex = 3;
            this.lbProductRange.Text = "Product Range";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(237, 60);
            this.btnCancel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // SVKCheckBox
            // 
            this.SVKCheckBox.AutoSize = true;
            this.SVKCheckBox.Location = new System.Drawing.Point(12, 57);
            this.SVKCheckBox.Name = "SVKCheckBox";
            this.SVKCheckBox.Size = new System.Drawing.Size(222, 17);
            this.SVKCheckBox.TabIndex = 4;
            this.SVKCheckBox.Text = "@Add SVK and repipe automatically";
            this.SVKCheckBox.UseVisualStyleBackColor = true;
            this.SVKCheckBox.Visible = false;
            // 
            // TfrmSelectOURange
            // 
            this.AcceptButton = this.btnFinish;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(318, 95);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.comboProductRange);
            this.Controls.Add(this.lbProductRange);
            this.Controls.Add(this.SVKCheckBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TfrmSelectOURange";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "XSelect Product Range";
            this.Shown += new System.EventHandler(this.TfrmSelectOURange_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.comboProductRange.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnFinish;
        private DevExpress.XtraEditors.LabelControl lbProductRange;
        public DevExpress.XtraEditors.ComboBoxEdit comboProductRange;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private System.Windows.Forms.CheckBox SVKCheckBox;
    }
}
