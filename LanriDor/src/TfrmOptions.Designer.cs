namespace LanriDor
{
    partial class TfrmOptions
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
            this.tabSettings = new DevExpress.XtraTab.XtraTabControl();
            this.tabGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lbMinutes = new System.Windows.Forms.Label();
            this.autoSaveNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.autoSaveIntervalLabel = new System.Windows.Forms.Label();
            this.autoSaveEnabledCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.includeLorvolinLogoCheckBox = new System.Windows.Forms.CheckBox();
            this.cboCurrency = new System.Windows.Forms.ComboBox();
            this.lbCurrency = new System.Windows.Forms.Label();
            this.btnBrowse = new DevExpress.XtraEditors.SimpleButton();
            this.tbPrintImagePath = new DevExpress.XtraEditors.TextEdit();
            this.lbPrint = new System.Windows.Forms.Label();
            this.tabDisplay = new DevExpress.XtraTab.XtraTabPage();
            this.lbLanguage = new DevExpress.XtraEditors.LabelControl();
            this.cbLanguage = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupsflowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.groupPipeDiametrs = new System.Windows.Forms.GroupBox();
            this.rdSIUnits = new System.Windows.Forms.RadioButton();
            this.rdImperialUnits = new System.Windows.Forms.RadioButton();
            this.rdEN12735_1 = new System.Windows.Forms.RadioButton();
            this.group415 = new System.Windows.Forms.GroupBox();
            this.rd415v = new System.Windows.Forms.RadioButton();
            this.rd400v = new System.Windows.Forms.RadioButton();
            this.rd380v = new System.Windows.Forms.RadioButton();
            this.group240 = new System.Windows.Forms.GroupBox();
            this.rd240v = new System.Windows.Forms.RadioButton();
            this.rd230v = new System.Windows.Forms.RadioButton();
            this.rd220v = new System.Windows.Forms.RadioButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnPipeSelectionColour = new DevExpress.XtraBars.BarEditItem();
            this.btnSystemColour = new DevExpress.XtraBars.BarEditItem();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.barEditItem2 = new DevExpress.XtraBars.BarEditItem();
            this.lbSoftwareVersion = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.tabSettings)).BeginInit();
            this.tabSettings.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoSaveNumericUpDown)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbPrintImagePath.Properties)).BeginInit();
            this.tabDisplay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbLanguage.Properties)).BeginInit();
            this.groupsflowLayoutPanel.SuspendLayout();
            this.groupPipeDiametrs.SuspendLayout();
            this.group415.SuspendLayout();
            this.group240.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabSettings
            // 
            this.tabSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabSettings.Location = new System.Drawing.Point(1, 1);
            this.tabSettings.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tabSettings.LookAndFeel.UseWindowsXPTheme = true;
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.SelectedTabPage = this.tabGeneral;
            this.tabSettings.Size = new System.Drawing.Size(567, 266);
            this.tabSettings.TabIndex = 0;
            this.tabSettings.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabGeneral,
            this.tabDisplay});
            this.tabSettings.Text = "Display";
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.groupBox4);
            this.tabGeneral.Controls.Add(this.groupBox1);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Size = new System.Drawing.Size(559, 238);
            this.tabGeneral.Text = "General";
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.lbMinutes);
            this.groupBox4.Controls.Add(this.autoSaveNumericUpDown);
            this.groupBox4.Controls.Add(this.autoSaveIntervalLabel);
            this.groupBox4.Controls.Add(this.autoSaveEnabledCheckBox);
            this.groupBox4.Location = new System.Drawing.Point(3, 136);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(548, 99);
            this.groupBox4.TabIndex = 8;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "@AutoSave";
            // 
            // lbMinutes
            // 
            this.lbMinutes.AutoSize = true;
            this.lbMinutes.Location = new System.Drawing.Point(54, 72);
            this.lbMinutes.Name = "lbMinutes";
            this.lbMinutes.Size = new System.Drawing.Size(54, 13);
            this.lbMinutes.TabIndex = 3;
            this.lbMinutes.Text = "@minutes";
            // 
            // autoSaveNumericUpDown
            // 
            this.autoSaveNumericUpDown.Location = new System.Drawing.Point(17, 69);
            this.autoSaveNumericUpDown.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.autoSaveNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.autoSaveNumericUpDown.Name = "autoSaveNumericUpDown";
            this.autoSaveNumericUpDown.Size = new System.Drawing.Size(34, 20);
            this.autoSaveNumericUpDown.TabIndex = 2;
            this.autoSaveNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // autoSaveIntervalLabel
            // 
            this.autoSaveIntervalLabel.AutoSize = true;
            this.autoSaveIntervalLabel.Location = new System.Drawing.Point(14, 46);
            this.autoSaveIntervalLabel.Name = "autoSaveIntervalLabel";
            this.autoSaveIntervalLabel.Size = new System.Drawing.Size(103, 13);
            this.autoSaveIntervalLabel.TabIndex = 1;
            this.autoSaveIntervalLabel.Text = "@Autosave interval:";
            // 
            // autoSaveEnabledCheckBox
            // 
            this.autoSaveEnabledCheckBox.AutoSize = true;
            this.autoSaveEnabledCheckBox.Location = new System.Drawing.Point(17, 22);
            this.autoSaveEnabledCheckBox.Name = "autoSaveEnabledCheckBox";
            this.autoSaveEnabledCheckBox.Size = new System.Drawing.Size(75, 17);
            this.autoSaveEnabledCheckBox.TabIndex = 0;
            this.autoSaveEnabledCheckBox.Text = "@enabled";
            this.autoSaveEnabledCheckBox.UseVisualStyleBackColor = true;
            this.autoSaveEnabledCheckBox.CheckedChanged += new System.EventHandler(this.AutoSaveEnabledCheckBoxCheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.includeLorvolinLogoCheckBox);
            this.groupBox1.Controls.Add(this.cboCurrency);
            this.groupBox1.Controls.Add(this.lbCurrency);
            this.groupBox1.Controls.Add(this.btnBrowse);
            this.groupBox1.Controls.Add(this.tbPrintImagePath);
            this.groupBox1.Controls.Add(this.lbPrint);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(548, 127);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // includeLorvolinLogoCheckBox
            // 
            this.includeLorvolinLogoCheckBox.AutoSize = true;
            this.includeLorvolinLogoCheckBox.Location = new System.Drawing.Point(17, 62);
            this.includeLorvolinLogoCheckBox.Name = "includeLorvolinLogoCheckBox";
            this.includeLorvolinLogoCheckBox.Size = new System.Drawing.Size(189, 17);
            this.includeLorvolinLogoCheckBox.TabIndex = 2;
            this.includeLorvolinLogoCheckBox.Text = "Include Lorvolin logo in print out";
            this.includeLorvolinLogoCheckBox.UseVisualStyleBackColor = true;
            // 
            // cboCurrency
            // 
            this.cboCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCurrency.FormattingEnabled = true;
            this.cboCurrency.Location = new System.Drawing.Point(98, 96);
            this.cboCurrency.Name = "cboCurrency";
            this.cboCurrency.Size = new System.Drawing.Size(170, 21);
            this.cboCurrency.TabIndex = 11;
            // 
            // lbCurrency
            // 
            this.lbCurrency.AutoEllipsis = true;
            this.lbCurrency.Location = new System.Drawing.Point(14, 99);
            this.lbCurrency.Name = "lbCurrency";
            this.lbCurrency.Size = new System.Drawing.Size(78, 13);
            this.lbCurrency.TabIndex = 10;
            this.lbCurrency.Text = "@CurrencyInfo";
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowse.Location = new System.Drawing.Point(457, 33);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "Ok";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // tbPrintImagePath
            // 
            this.tbPrintImagePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPrintImagePath.Location = new System.Drawing.Point(17, 35);
            this.tbPrintImagePath.Name = "tbPrintImagePath";
            this.tbPrintImagePath.Size = new System.Drawing.Size(434, 20);
            this.tbPrintImagePath.TabIndex = 0;
            this.tbPrintImagePath.Validated += new System.EventHandler(this.tbPrintImagePath_Validated);
            // 
            // lbPrint
            // 
            this.lbPrint.AutoSize = true;
            this.lbPrint.Location = new System.Drawing.Point(14, 16);
            this.lbPrint.Name = "lbPrint";
            this.lbPrint.Size = new System.Drawing.Size(114, 13);
            this.lbPrint.TabIndex = 7;
            this.lbPrint.Text = "Logo File (for printouts)";
            // 
            // tabDisplay
            // 
            this.tabDisplay.Controls.Add(this.lbLanguage);
            this.tabDisplay.Controls.Add(this.cbLanguage);
            this.tabDisplay.Controls.Add(this.groupsflowLayoutPanel);
            this.tabDisplay.Name = "tabDisplay";
            this.tabDisplay.Size = new System.Drawing.Size(559, 208);
            this.tabDisplay.Text = "Display";
            // 
            // lbLanguage
            // 
            this.lbLanguage.Location = new System.Drawing.Point(18, 19);
            this.lbLanguage.Name = "lbLanguage";
            this.lbLanguage.Size = new System.Drawing.Size(122, 13);
            this.lbLanguage.TabIndex = 8;
            this.lbLanguage.Text = "Select software language";
            // 
            // cbLanguage
            // 
            this.cbLanguage.Location = new System.Drawing.Point(18, 38);
            this.cbLanguage.Name = "cbLanguage";
            this.cbLanguage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbLanguage.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbLanguage.Size = new System.Drawing.Size(125, 20);
            this.cbLanguage.TabIndex = 0;
            this.cbLanguage.SelectedValueChanged += new System.EventHandler(this.cbLanguage_SelectedValueChanged);
            // 
            // groupsflowLayoutPanel
            // 
            this.groupsflowLayoutPanel.AutoSize = true;
            this.groupsflowLayoutPanel.Controls.Add(this.groupPipeDiametrs);
            this.groupsflowLayoutPanel.Controls.Add(this.group415);
            this.groupsflowLayoutPanel.Controls.Add(this.group240);
            this.groupsflowLayoutPanel.Location = new System.Drawing.Point(5, 82);
            this.groupsflowLayoutPanel.Name = "groupsflowLayoutPanel";
            this.groupsflowLayoutPanel.Size = new System.Drawing.Size(545, 112);
            this.groupsflowLayoutPanel.TabIndex = 0;
            this.groupsflowLayoutPanel.Resize += new System.EventHandler(this.groupsflowLayoutPanel_Resize);
            // 
            // groupPipeDiametrs
            // 
            this.groupPipeDiametrs.AutoSize = true;
            this.groupPipeDiametrs.Controls.Add(this.rdSIUnits);
            this.groupPipeDiametrs.Controls.Add(this.rdImperialUnits);
            this.groupPipeDiametrs.Controls.Add(this.rdEN12735_1);
            this.groupPipeDiametrs.Location = new System.Drawing.Point(0, 0);
            this.groupPipeDiametrs.Margin = new System.Windows.Forms.Padding(0);
            this.groupPipeDiametrs.MinimumSize = new System.Drawing.Size(241, 112);
            this.groupPipeDiametrs.Name = "groupPipeDiametrs";
            this.groupPipeDiametrs.Size = new System.Drawing.Size(241, 112);
            this.groupPipeDiametrs.TabIndex = 2;
            this.groupPipeDiametrs.TabStop = false;
            // 
            // rdSIUnits
            // 
            this.rdSIUnits.AutoSize = true;
            this.rdSIUnits.Location = new System.Drawing.Point(15, 51);
            this.rdSIUnits.Name = "rdSIUnits";
            this.rdSIUnits.Size = new System.Drawing.Size(68, 17);
            this.rdSIUnits.TabIndex = 1;
            this.rdSIUnits.TabStop = true;
            this.rdSIUnits.Text = "rdSIUnits";
            this.rdSIUnits.UseVisualStyleBackColor = true;
            // 
            // rdImperialUnits
            // 
            this.rdImperialUnits.AutoSize = true;
            this.rdImperialUnits.Location = new System.Drawing.Point(15, 28);
            this.rdImperialUnits.Name = "rdImperialUnits";
            this.rdImperialUnits.Size = new System.Drawing.Size(94, 17);
            this.rdImperialUnits.TabIndex = 0;
            this.rdImperialUnits.TabStop = true;
            this.rdImperialUnits.Text = "rdImperialUnits";
            this.rdImperialUnits.UseVisualStyleBackColor = true;
            // 
            // rdEN12735_1
            // 
            this.rdEN12735_1.AutoSize = true;
            this.rdEN12735_1.Location = new System.Drawing.Point(15, 74);
            this.rdEN12735_1.Name = "rdEN12735_1";
            this.rdEN12735_1.Size = new System.Drawing.Size(79, 17);
            this.rdEN12735_1.TabIndex = 2;
            this.rdEN12735_1.TabStop = true;
            this.rdEN12735_1.Text = "EN12735-1";
            this.rdEN12735_1.UseVisualStyleBackColor = true;
            // 
            // group415
            // 
            this.group415.AutoSize = true;
            this.group415.Controls.Add(this.rd415v);
            this.group415.Controls.Add(this.rd400v);
            this.group415.Controls.Add(this.rd380v);
            this.group415.Location = new System.Drawing.Point(247, 0);
            this.group415.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.group415.MinimumSize = new System.Drawing.Size(146, 112);
            this.group415.Name = "group415";
            this.group415.Size = new System.Drawing.Size(146, 112);
            this.group415.TabIndex = 4;
            this.group415.TabStop = false;
            // 
            // rd415v
            // 
            this.rd415v.AutoSize = true;
            this.rd415v.Location = new System.Drawing.Point(15, 74);
            this.rd415v.Name = "rd415v";
            this.rd415v.Size = new System.Drawing.Size(53, 17);
            this.rd415v.TabIndex = 2;
            this.rd415v.TabStop = true;
            this.rd415v.Text = "415 V";
            this.rd415v.UseVisualStyleBackColor = true;
            // 
            // rd400v
            // 
            this.rd400v.AutoSize = true;
            this.rd400v.Location = new System.Drawing.Point(15, 51);
            this.rd400v.Name = "rd400v";
            this.rd400v.Size = new System.Drawing.Size(53, 17);
            this.rd400v.TabIndex = 1;
            this.rd400v.TabStop = true;
            this.rd400v.Text = "400 V";
            this.rd400v.UseVisualStyleBackColor = true;
            // 
            // rd380v
            // 
            this.rd380v.AutoSize = true;
            this.rd380v.Location = new System.Drawing.Point(15, 28);
            this.rd380v.Name = "rd380v";
            this.rd380v.Size = new System.Drawing.Size(53, 17);
            this.rd380v.TabIndex = 0;
            this.rd380v.TabStop = true;
            this.rd380v.Text = "380 V";
            this.rd380v.UseVisualStyleBackColor = true;
            // 
            // group240
            // 
            this.group240.AutoSize = true;
            this.group240.Controls.Add(this.rd240v);
            this.group240.Controls.Add(this.rd230v);
            this.group240.Controls.Add(this.rd220v);
            this.group240.Location = new System.Drawing.Point(399, 0);
            this.group240.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.group240.MinimumSize = new System.Drawing.Size(146, 112);
            this.group240.Name = "group240";
            this.group240.Size = new System.Drawing.Size(146, 112);
            this.group240.TabIndex = 3;
            this.group240.TabStop = false;
            // 
            // rd240v
            // 
            this.rd240v.AutoSize = true;
            this.rd240v.Location = new System.Drawing.Point(16, 74);
            this.rd240v.Name = "rd240v";
            this.rd240v.Size = new System.Drawing.Size(53, 17);
            this.rd240v.TabIndex = 2;
            this.rd240v.TabStop = true;
            this.rd240v.Text = "240 V";
            this.rd240v.UseVisualStyleBackColor = true;
            // 
            // rd230v
            // 
            this.rd230v.AutoSize = true;
            this.rd230v.Location = new System.Drawing.Point(16, 51);
            this.rd230v.Name = "rd230v";
            this.rd230v.Size = new System.Drawing.Size(53, 17);
            this.rd230v.TabIndex = 1;
            this.rd230v.TabStop = true;
            this.rd230v.Text = "230 V";
            this.rd230v.UseVisualStyleBackColor = true;
            // 
            // rd220v
            // 
            this.rd220v.AutoSize = true;
            this.rd220v.Location = new System.Drawing.Point(16, 28);
            this.rd220v.Name = "rd220v";
            this.rd220v.Size = new System.Drawing.Size(53, 17);
            this.rd220v.TabIndex = 0;
            this.rd220v.TabStop = true;
            this.rd220v.Text = "220 V";
            this.rd220v.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(407, 274);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(488, 274);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // btnPipeSelectionColour
            // 
            this.btnPipeSelectionColour.Caption = "Pipe Selection Colour";
            this.btnPipeSelectionColour.Edit = null;
            this.btnPipeSelectionColour.Id = 40;
            this.btnPipeSelectionColour.Name = "btnPipeSelectionColour";
            // 
            // btnSystemColour
            // 
            this.btnSystemColour.Caption = "System Boundry Colour";
            this.btnSystemColour.Edit = null;
            this.btnSystemColour.Id = 42;
            this.btnSystemColour.Name = "btnSystemColour";
            // 
            // barEditItem1
            // 
            this.barEditItem1.Caption = "Pipe Selection Colour";
            this.barEditItem1.Edit = null;
            this.barEditItem1.Id = 40;
            this.barEditItem1.Name = "barEditItem1";
            // 
            // barEditItem2
            // 
            this.barEditItem2.Caption = "System Boundry Colour";
            this.barEditItem2.Edit = null;
            this.barEditItem2.Id = 42;
            this.barEditItem2.Name = "barEditItem2";
            // 
            // lbSoftwareVersion
            // 
            this.lbSoftwareVersion.AutoSize = true;
            this.lbSoftwareVersion.Location = new System.Drawing.Point(5, 285);
            this.lbSoftwareVersion.Name = "lbSoftwareVersion";
            this.lbSoftwareVersion.Size = new System.Drawing.Size(87, 13);
            this.lbSoftwareVersion.TabIndex = 3;
            this.lbSoftwareVersion.Text = "Software Version";
            // 
            // TfrmOptions
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(570, 307);
            this.Controls.Add(this.lbSoftwareVersion);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tabSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TfrmOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TfrmOptions";
            this.Load += new System.EventHandler(this.TfrmOptions_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabSettings)).EndInit();
            this.tabSettings.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoSaveNumericUpDown)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbPrintImagePath.Properties)).EndInit();
            this.tabDisplay.ResumeLayout(false);
            this.tabDisplay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbLanguage.Properties)).EndInit();
            this.groupsflowLayoutPanel.ResumeLayout(false);
            this.groupsflowLayoutPanel.PerformLayout();
            this.groupPipeDiametrs.ResumeLayout(false);
            this.groupPipeDiametrs.PerformLayout();
            this.group415.ResumeLayout(false);
            this.group415.PerformLayout();
            this.group240.ResumeLayout(false);
            this.group240.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public DevExpress.XtraTab.XtraTabControl tabSettings;
        private DevExpress.XtraTab.XtraTabPage tabGeneral;
        private DevExpress.XtraTab.XtraTabPage tabDisplay;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.SimpleButton btnBrowse;
        private System.Windows.Forms.Label lbPrint;
        private DevExpress.XtraEditors.TextEdit tbPrintImagePath;
        private DevExpress.XtraBars.BarEditItem btnPipeSelectionColour;
        private DevExpress.XtraBars.BarEditItem btnSystemColour;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraBars.BarEditItem barEditItem2;
        private System.Windows.Forms.GroupBox groupPipeDiametrs;
        private System.Windows.Forms.GroupBox group415;
        private System.Windows.Forms.RadioButton rd415v;
        private System.Windows.Forms.RadioButton rd400v;
        private System.Windows.Forms.RadioButton rd380v;
        private System.Windows.Forms.GroupBox group240;
        private System.Windows.Forms.RadioButton rd240v;
        private System.Windows.Forms.RadioButton rd230v;
        private System.Windows.Forms.RadioButton rd220v;
        private System.Windows.Forms.RadioButton rdSIUnits;
        private System.Windows.Forms.RadioButton rdImperialUnits;
        private System.Windows.Forms.RadioButton rdEN12735_1;
        private DevExpress.XtraEditors.LabelControl lbLanguage;
        private DevExpress.XtraEditors.ComboBoxEdit cbLanguage;
        private System.Windows.Forms.Label lbSoftwareVersion;
        private System.Windows.Forms.FlowLayoutPanel groupsflowLayoutPanel;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.NumericUpDown autoSaveNumericUpDown;
        private System.Windows.Forms.Label autoSaveIntervalLabel;
        private System.Windows.Forms.CheckBox autoSaveEnabledCheckBox;
        private System.Windows.Forms.Label lbMinutes;
        private System.Windows.Forms.ComboBox cboCurrency;
        private System.Windows.Forms.Label lbCurrency;
        private System.Windows.Forms.CheckBox includeLorvolinLogoCheckBox;
    }
}
