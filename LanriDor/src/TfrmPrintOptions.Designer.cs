using LanriDor.Components;

namespace LanriDor
{
    partial class TfrmPrintOptions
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
            // components is null when the designer created no components that need disposal.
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
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.groupPages = new System.Windows.Forms.GroupBox();
            this.chkCoverPage = new System.Windows.Forms.CheckBox();
            this.scalePopupContainerControl = new DevExpress.XtraEditors.PopupContainerControl();
            this.fitToPageRadioButton = new System.Windows.Forms.RadioButton();
            this.scaleRadioButton = new System.Windows.Forms.RadioButton();
            this.scaleGroupBox = new System.Windows.Forms.GroupBox();
            this.pageLabel = new System.Windows.Forms.Label();
            this.drawingLabel = new System.Windows.Forms.Label();
            this.drawingNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.pageUnitsComboBox = new System.Windows.Forms.ComboBox();
            this.pageNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.drawingUnitsComboBox = new System.Windows.Forms.ComboBox();
            this.tableItemPopupContainerControl = new DevExpress.XtraEditors.PopupContainerControl();
            this.tableItemGroupBox = new System.Windows.Forms.GroupBox();
            this.chkTotalAmountOfRefrigerant = new System.Windows.Forms.CheckBox();
            this.chkLimitDensity = new System.Windows.Forms.CheckBox();
            this.chkPipeWork = new System.Windows.Forms.CheckBox();
            this.chkWires = new System.Windows.Forms.CheckBox();
            this.chkAdditionalCharge = new System.Windows.Forms.CheckBox();
            this.chkSelection = new System.Windows.Forms.CheckBox();
            this.chkInfoSeperatePage = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkPowerWiring = new System.Windows.Forms.CheckBox();
            this.chkProjectWiring = new System.Windows.Forms.CheckBox();
            this.chkDescriptions = new System.Windows.Forms.CheckBox();
            this.grbxTables = new System.Windows.Forms.GroupBox();
            this.chkSummaryEquipmentList = new System.Windows.Forms.CheckBox();
            this.chkEquipmentList = new System.Windows.Forms.CheckBox();
            this.chkCalculation = new System.Windows.Forms.CheckBox();
            this.tableItemPopupContainerEdit = new DevExpress.XtraEditors.PopupContainerEdit();
            this.chkPriceList = new System.Windows.Forms.CheckBox();
            this.grbxPrincipalSchema = new System.Windows.Forms.GroupBox();
            this.chkPipeDiagram = new System.Windows.Forms.CheckBox();
            this.chkWireDiagram = new System.Windows.Forms.CheckBox();
            this.grbxMountingSchema = new System.Windows.Forms.GroupBox();
            this.mountingWiringDiagramCheckBox = new System.Windows.Forms.CheckBox();
            this.mountingPipingDiagramCheckBox = new System.Windows.Forms.CheckBox();
            this.scalePopupContainerEdit = new DevExpress.XtraEditors.PopupContainerEdit();
            this.chkCheckAll = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.systemsTreeList1 = new LanriDor.Components.SystemsTreeList();
            this.groupPages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scalePopupContainerControl)).BeginInit();
            this.scalePopupContainerControl.SuspendLayout();
            this.scaleGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drawingNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableItemPopupContainerControl)).BeginInit();
            this.tableItemPopupContainerControl.SuspendLayout();
            this.tableItemGroupBox.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.grbxTables.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tableItemPopupContainerEdit.Properties)).BeginInit();
            this.grbxPrincipalSchema.SuspendLayout();
            this.grbxMountingSchema.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scalePopupContainerEdit.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(577, 528);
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
            this.btnCancel.Location = new System.Drawing.Point(658, 528);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // groupPages
            // 
            this.groupPages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPages.BackColor = System.Drawing.Color.Transparent;
            this.groupPages.Controls.Add(this.chkDescriptions);
            this.groupPages.Controls.Add(this.chkCoverPage);
            this.groupPages.Controls.Add(this.tableItemPopupContainerControl);
            this.groupPages.Controls.Add(this.chkSelection);
            this.groupPages.Controls.Add(this.chkInfoSeperatePage);
            this.groupPages.Controls.Add(this.groupBox3);
            this.groupPages.Controls.Add(this.grbxTables);
            this.groupPages.Controls.Add(this.grbxPrincipalSchema);
            this.groupPages.Controls.Add(this.grbxMountingSchema);
            this.groupPages.Controls.Add(this.chkCheckAll);
            this.groupPages.Location = new System.Drawing.Point(282, 7);
            this.groupPages.Name = "groupPages";
            this.groupPages.Size = new System.Drawing.Size(447, 513);
            this.groupPages.TabIndex = 0;
            this.groupPages.TabStop = false;
            this.groupPages.Text = "Pages";
            // 
            // chkCoverPage
            // 
            this.chkCoverPage.Checked = true;
            this.chkCoverPage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCoverPage.Location = new System.Drawing.Point(22, 41);
            this.chkCoverPage.Name = "chkCoverPage";
            this.chkCoverPage.Size = new System.Drawing.Size(410, 19);
            this.chkCoverPage.TabIndex = 0;
            this.chkCoverPage.Text = "Cover Page";
            this.chkCoverPage.CheckedChanged += new System.EventHandler(this.chkBox_CheckedChanged);
            // 
            // scalePopupContainerControl
            // 
            this.scalePopupContainerControl.Controls.Add(this.fitToPageRadioButton);
            this.scalePopupContainerControl.Controls.Add(this.scaleRadioButton);
            this.scalePopupContainerControl.Controls.Add(this.scaleGroupBox);
            this.scalePopupContainerControl.Location = new System.Drawing.Point(0, 405);
            this.scalePopupContainerControl.Name = "scalePopupContainerControl";
            this.scalePopupContainerControl.Size = new System.Drawing.Size(270, 150);
            this.scalePopupContainerControl.TabIndex = 2;
            this.scalePopupContainerControl.Text = "popupContainerControl1";
            // 
            // fitToPageRadioButton
            // 
            this.fitToPageRadioButton.AutoSize = true;
            this.fitToPageRadioButton.Checked = true;
            this.fitToPageRadioButton.Location = new System.Drawing.Point(16, 12);
            this.fitToPageRadioButton.Name = "fitToPageRadioButton";
            this.fitToPageRadioButton.Size = new System.Drawing.Size(80, 17);
            this.fitToPageRadioButton.TabIndex = 2;
            this.fitToPageRadioButton.TabStop = true;
            this.fitToPageRadioButton.Text = "Fit To Page";
            this.fitToPageRadioButton.UseVisualStyleBackColor = true;
            this.fitToPageRadioButton.CheckedChanged += new System.EventHandler(this.ScaleRadioButtonOnCheckedChanged);
            // 
            // scaleRadioButton
            // 
            this.scaleRadioButton.AutoSize = true;
            this.scaleRadioButton.Location = new System.Drawing.Point(15, 35);
            this.scaleRadioButton.Name = "scaleRadioButton";
            this.scaleRadioButton.Size = new System.Drawing.Size(55, 17);
            this.scaleRadioButton.TabIndex = 3;
            this.scaleRadioButton.Text = "Scale:";
            this.scaleRadioButton.UseVisualStyleBackColor = true;
            this.scaleRadioButton.CheckedChanged += new System.EventHandler(this.ScaleRadioButtonOnCheckedChanged);
            // 
            // scaleGroupBox
            // 
            this.scaleGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.scaleGroupBox.Controls.Add(this.pageLabel);
            this.scaleGroupBox.Controls.Add(this.drawingLabel);
            this.scaleGroupBox.Controls.Add(this.drawingNumericUpDown);
            this.scaleGroupBox.Controls.Add(this.pageUnitsComboBox);
            this.scaleGroupBox.Controls.Add(this.pageNumericUpDown);
            this.scaleGroupBox.Controls.Add(this.drawingUnitsComboBox);
            this.scaleGroupBox.Enabled = false;
            this.scaleGroupBox.Location = new System.Drawing.Point(16, 58);
            this.scaleGroupBox.MaximumSize = new System.Drawing.Size(0, 89);
            this.scaleGroupBox.MinimumSize = new System.Drawing.Size(249, 89);
            this.scaleGroupBox.Name = "scaleGroupBox";
            this.scaleGroupBox.Size = new System.Drawing.Size(249, 89);
            this.scaleGroupBox.TabIndex = 4;
            this.scaleGroupBox.TabStop = false;
            // 
            // pageLabel
            // 
            this.pageLabel.AutoSize = true;
            this.pageLabel.Location = new System.Drawing.Point(6, 47);
            this.pageLabel.Name = "pageLabel";
            this.pageLabel.Size = new System.Drawing.Size(35, 13);
            this.pageLabel.TabIndex = 3;
            this.pageLabel.Text = "Page:";
            // 
            // drawingLabel
            // 
            this.drawingLabel.AutoSize = true;
            this.drawingLabel.Location = new System.Drawing.Point(4, 10);
            this.drawingLabel.Name = "drawingLabel";
            this.drawingLabel.Size = new System.Drawing.Size(49, 13);
            this.drawingLabel.TabIndex = 0;
            this.drawingLabel.Text = "Drawing:";
            // 
            // drawingNumericUpDown
            // 
            this.drawingNumericUpDown.DecimalPlaces = 2;
            this.drawingNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.drawingNumericUpDown.Location = new System.Drawing.Point(35, 25);
            this.drawingNumericUpDown.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.drawingNumericUpDown.Name = "drawingNumericUpDown";
            this.drawingNumericUpDown.Size = new System.Drawing.Size(78, 20);
            this.drawingNumericUpDown.TabIndex = 1;
            this.drawingNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // pageUnitsComboBox
            // 
            this.pageUnitsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pageUnitsComboBox.FormattingEnabled = true;
            this.pageUnitsComboBox.Location = new System.Drawing.Point(130, 62);
            this.pageUnitsComboBox.Name = "pageUnitsComboBox";
            this.pageUnitsComboBox.Size = new System.Drawing.Size(46, 21);
            this.pageUnitsComboBox.TabIndex = 5;
            // 
            // pageNumericUpDown
            // 
            this.pageNumericUpDown.DecimalPlaces = 2;
            this.pageNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.pageNumericUpDown.Location = new System.Drawing.Point(35, 63);
            this.pageNumericUpDown.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.pageNumericUpDown.Name = "pageNumericUpDown";
            this.pageNumericUpDown.Size = new System.Drawing.Size(78, 20);
            this.pageNumericUpDown.TabIndex = 4;
            this.pageNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // drawingUnitsComboBox
            // 
            this.drawingUnitsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drawingUnitsComboBox.FormattingEnabled = true;
            this.drawingUnitsComboBox.Location = new System.Drawing.Point(130, 25);
            this.drawingUnitsComboBox.Name = "drawingUnitsComboBox";
            this.drawingUnitsComboBox.Size = new System.Drawing.Size(46, 21);
            this.drawingUnitsComboBox.TabIndex = 2;
            // 
            // tableItemPopupContainerControl
            // 
            this.tableItemPopupContainerControl.Controls.Add(this.tableItemGroupBox);
            this.tableItemPopupContainerControl.Location = new System.Drawing.Point(37, 342);
            this.tableItemPopupContainerControl.Name = "tableItemPopupContainerControl";
            this.tableItemPopupContainerControl.Size = new System.Drawing.Size(260, 155);
            this.tableItemPopupContainerControl.TabIndex = 2;
            this.tableItemPopupContainerControl.Text = "popupContainerControl1";
            // 
            // tableItemGroupBox
            // 
            this.tableItemGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableItemGroupBox.Controls.Add(this.chkTotalAmountOfRefrigerant);
            this.tableItemGroupBox.Controls.Add(this.chkLimitDensity);
            this.tableItemGroupBox.Controls.Add(this.chkPipeWork);
            this.tableItemGroupBox.Controls.Add(this.chkWires);
            this.tableItemGroupBox.Controls.Add(this.chkAdditionalCharge);
            this.tableItemGroupBox.Location = new System.Drawing.Point(5, 15);
            this.tableItemGroupBox.Name = "tableItemGroupBox";
            this.tableItemGroupBox.Size = new System.Drawing.Size(249, 150);
            this.tableItemGroupBox.TabIndex = 6;
            this.tableItemGroupBox.TabStop = false;
            this.tableItemGroupBox.Text = "Print:";
            // 
            // chkTotalAmountOfRefrigerant
            // 
            this.chkTotalAmountOfRefrigerant.AutoEllipsis = true;
            this.chkTotalAmountOfRefrigerant.Checked = true;
            this.chkTotalAmountOfRefrigerant.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTotalAmountOfRefrigerant.Location = new System.Drawing.Point(12, 121);
            this.chkTotalAmountOfRefrigerant.Name = "chkTotalAmountOfRefrigerant";
            this.chkTotalAmountOfRefrigerant.Size = new System.Drawing.Size(231, 19);
            this.chkTotalAmountOfRefrigerant.TabIndex = 4;
            this.chkTotalAmountOfRefrigerant.Text = "Total Amount of Refrigerant";
            this.chkTotalAmountOfRefrigerant.CheckedChanged += new System.EventHandler(this.chkBox_CheckedChanged);
            // 
            // chkLimitDensity
            // 
            this.chkLimitDensity.AutoEllipsis = true;
            this.chkLimitDensity.Checked = true;
            this.chkLimitDensity.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLimitDensity.Location = new System.Drawing.Point(12, 96);
            this.chkLimitDensity.Name = "chkLimitDensity";
            this.chkLimitDensity.Size = new System.Drawing.Size(231, 19);
            this.chkLimitDensity.TabIndex = 4;
            this.chkLimitDensity.Text = "Limit density";
            this.chkLimitDensity.CheckedChanged += new System.EventHandler(this.chkBox_CheckedChanged);
            // 
            // chkPipeWork
            // 
            this.chkPipeWork.AutoEllipsis = true;
            this.chkPipeWork.Checked = true;
            this.chkPipeWork.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPipeWork.Location = new System.Drawing.Point(12, 22);
            this.chkPipeWork.Name = "chkPipeWork";
            this.chkPipeWork.Size = new System.Drawing.Size(231, 19);
            this.chkPipeWork.TabIndex = 4;
            this.chkPipeWork.Text = "PipeWork";
            this.chkPipeWork.CheckedChanged += new System.EventHandler(this.chkBox_CheckedChanged);
            // 
            // chkWires
            // 
            this.chkWires.AutoEllipsis = true;
            this.chkWires.Checked = true;
            this.chkWires.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWires.Location = new System.Drawing.Point(12, 46);
            this.chkWires.Name = "chkWires";
            this.chkWires.Size = new System.Drawing.Size(231, 19);
            this.chkWires.TabIndex = 4;
            this.chkWires.Text = "Control Wires";
            this.chkWires.CheckedChanged += new System.EventHandler(this.chkBox_CheckedChanged);
            // 
            // chkAdditionalCharge
            // 
            this.chkAdditionalCharge.AutoEllipsis = true;
            this.chkAdditionalCharge.Checked = true;
            this.chkAdditionalCharge.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAdditionalCharge.Location = new System.Drawing.Point(12, 71);
            this.chkAdditionalCharge.Name = "chkAdditionalCharge";
            this.chkAdditionalCharge.Size = new System.Drawing.Size(231, 19);
            this.chkAdditionalCharge.TabIndex = 4;
            this.chkAdditionalCharge.Text = "Additional charge";
            this.chkAdditionalCharge.CheckedChanged += new System.EventHandler(this.chkBox_CheckedChanged);
            // 
            // chkSelection
            // 
            this.chkSelection.Checked = true;
            this.chkSelection.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSelection.Location = new System.Drawing.Point(22, 64);
            this.chkSelection.MinimumSize = new System.Drawing.Size(410, 19);
            this.chkSelection.Name = "chkSelection";
            this.chkSelection.Size = new System.Drawing.Size(410, 19);
            this.chkSelection.TabIndex = 0;
            this.chkSelection.Text = "Selection";
            this.chkSelection.CheckedChanged += new System.EventHandler(this.chkBox_CheckedChanged);
            // 
            // chkInfoSeperatePage
            // 
            this.chkInfoSeperatePage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkInfoSeperatePage.Checked = true;
            this.chkInfoSeperatePage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkInfoSeperatePage.Location = new System.Drawing.Point(203, 0);
            this.chkInfoSeperatePage.MinimumSize = new System.Drawing.Size(265, 19);
            this.chkInfoSeperatePage.Name = "chkInfoSeperatePage";
            this.chkInfoSeperatePage.Size = new System.Drawing.Size(265, 19);
            this.chkInfoSeperatePage.TabIndex = 0;
            this.chkInfoSeperatePage.Text = "Include diagram information on a seperate page";
            this.chkInfoSeperatePage.Visible = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkPowerWiring);
            this.groupBox3.Controls.Add(this.chkProjectWiring);
            this.groupBox3.Location = new System.Drawing.Point(9, 294);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox3.Size = new System.Drawing.Size(432, 59);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            // 
            // chkPowerWiring
            // 
            this.chkPowerWiring.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkPowerWiring.Checked = true;
            this.chkPowerWiring.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPowerWiring.Location = new System.Drawing.Point(14, 10);
            this.chkPowerWiring.MinimumSize = new System.Drawing.Size(410, 19);
            this.chkPowerWiring.Name = "chkPowerWiring";
            this.chkPowerWiring.Size = new System.Drawing.Size(410, 19);
            this.chkPowerWiring.TabIndex = 0;
            this.chkPowerWiring.Text = "Power Wiring";
            this.chkPowerWiring.CheckedChanged += new System.EventHandler(this.chkBox_CheckedChanged);
            // 
            // chkProjectWiring
            // 
            this.chkProjectWiring.Checked = true;
            this.chkProjectWiring.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkProjectWiring.Location = new System.Drawing.Point(14, 35);
            this.chkProjectWiring.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.chkProjectWiring.Name = "chkProjectWiring";
            this.chkProjectWiring.Size = new System.Drawing.Size(410, 19);
            this.chkProjectWiring.TabIndex = 1;
            this.chkProjectWiring.Text = "Project (SNet) Wiring Diagram";
            this.chkProjectWiring.CheckedChanged += new System.EventHandler(this.chkBox_CheckedChanged);
            // 
            // chkDescriptions
            // 
            this.chkDescriptions.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkDescriptions.Checked = true;
            this.chkDescriptions.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDescriptions.Location = new System.Drawing.Point(22, 89);
            this.chkDescriptions.MinimumSize = new System.Drawing.Size(431, 19);
            this.chkDescriptions.Name = "chkDescriptions";
            this.chkDescriptions.Size = new System.Drawing.Size(435, 19);
            this.chkDescriptions.TabIndex = 0;
            this.chkDescriptions.Text = "XDescriptions";
            this.chkDescriptions.CheckedChanged += new System.EventHandler(this.chkBox_CheckedChanged);
            // 
            // grbxTables
            // 
            this.grbxTables.Controls.Add(this.chkSummaryEquipmentList);
            this.grbxTables.Controls.Add(this.chkEquipmentList);
            this.grbxTables.Controls.Add(this.scalePopupContainerControl);
            this.grbxTables.Controls.Add(this.chkCalculation);
            this.grbxTables.Controls.Add(this.tableItemPopupContainerEdit);
            this.grbxTables.Controls.Add(this.chkPriceList);
            this.grbxTables.Location = new System.Drawing.Point(9, 360);
            this.grbxTables.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.grbxTables.Name = "grbxTables";
            this.grbxTables.Size = new System.Drawing.Size(432, 147);
            this.grbxTables.TabIndex = 6;
            this.grbxTables.TabStop = false;
            this.grbxTables.Text = "Tables";
            // 
            // chkSummaryEquipmentList
            // 
            this.chkSummaryEquipmentList.Checked = true;
            this.chkSummaryEquipmentList.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSummaryEquipmentList.Location = new System.Drawing.Point(14, 44);
            this.chkSummaryEquipmentList.Name = "chkSummaryEquipmentList";
            this.chkSummaryEquipmentList.Size = new System.Drawing.Size(410, 19);
            this.chkSummaryEquipmentList.TabIndex = 3;
            this.chkSummaryEquipmentList.Text = "XSummary Equipment List";
            this.chkSummaryEquipmentList.CheckedChanged += new System.EventHandler(this.chkBox_CheckedChanged);
            // 
            // chkEquipmentList
            // 
            this.chkEquipmentList.Checked = true;
            this.chkEquipmentList.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEquipmentList.Location = new System.Drawing.Point(14, 19);
            this.chkEquipmentList.Name = "chkEquipmentList";
            this.chkEquipmentList.Size = new System.Drawing.Size(410, 19);
            this.chkEquipmentList.TabIndex = 0;
            this.chkEquipmentList.Text = "XEquipment List";
            this.chkEquipmentList.CheckedChanged += new System.EventHandler(this.chkBox_CheckedChanged);
            // 
            // chkCalculation
            // 
            this.chkCalculation.Checked = true;
            this.chkCalculation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCalculation.Location = new System.Drawing.Point(14, 69);
            this.chkCalculation.Name = "chkCalculation";
            this.chkCalculation.Size = new System.Drawing.Size(410, 19);
            this.chkCalculation.TabIndex = 1;
            this.chkCalculation.Text = "Calculation Table";
            this.chkCalculation.CheckedChanged += new System.EventHandler(this.chkBox_CheckedChanged);
            // 
            // tableItemPopupContainerEdit
            // 
            this.tableItemPopupContainerEdit.EditValue = "popupContainerEdit1";
            this.tableItemPopupContainerEdit.Location = new System.Drawing.Point(14, 119);
            this.tableItemPopupContainerEdit.Name = "tableItemPopupContainerEdit";
            this.tableItemPopupContainerEdit.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.tableItemPopupContainerEdit.Properties.Appearance.Options.UseBackColor = true;
            this.tableItemPopupContainerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tableItemPopupContainerEdit.Properties.PopupControl = this.tableItemPopupContainerControl;
            this.tableItemPopupContainerEdit.Properties.PopupSizeable = false;
            this.tableItemPopupContainerEdit.Size = new System.Drawing.Size(410, 20);
            this.tableItemPopupContainerEdit.TabIndex = 0;
            this.tableItemPopupContainerEdit.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.OnCloseTableItemPopupContainerEdit);
            this.tableItemPopupContainerEdit.EditValueChanged += new System.EventHandler(this.tableItemPopupContainerEdit_EditValueChanged);
            // 
            // chkPriceList
            // 
            this.chkPriceList.Checked = true;
            this.chkPriceList.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPriceList.Location = new System.Drawing.Point(14, 94);
            this.chkPriceList.Name = "chkPriceList";
            this.chkPriceList.Size = new System.Drawing.Size(410, 19);
            this.chkPriceList.TabIndex = 2;
            this.chkPriceList.Text = "XPriceList";
            this.chkPriceList.CheckedChanged += new System.EventHandler(this.chkBox_CheckedChanged);
            // 
            // grbxPrincipalSchema
            // 
            this.grbxPrincipalSchema.Controls.Add(this.chkPipeDiagram);
            this.grbxPrincipalSchema.Controls.Add(this.chkWireDiagram);
            this.grbxPrincipalSchema.Location = new System.Drawing.Point(9, 225);
            this.grbxPrincipalSchema.Name = "grbxPrincipalSchema";
            this.grbxPrincipalSchema.Size = new System.Drawing.Size(432, 65);
            this.grbxPrincipalSchema.TabIndex = 4;
            this.grbxPrincipalSchema.TabStop = false;
            this.grbxPrincipalSchema.Text = "Principal Schema";
            // 
            // chkPipeDiagram
            // 
            this.chkPipeDiagram.Checked = true;
            this.chkPipeDiagram.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPipeDiagram.Location = new System.Drawing.Point(14, 19);
            this.chkPipeDiagram.Name = "chkPipeDiagram";
            this.chkPipeDiagram.Size = new System.Drawing.Size(410, 19);
            this.chkPipeDiagram.TabIndex = 0;
            this.chkPipeDiagram.Text = "Piping Diagram";
            this.chkPipeDiagram.CheckedChanged += new System.EventHandler(this.chkBox_CheckedChanged);
            // 
            // chkWireDiagram
            // 
            this.chkWireDiagram.Checked = true;
            this.chkWireDiagram.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWireDiagram.Location = new System.Drawing.Point(14, 42);
            this.chkWireDiagram.Name = "chkWireDiagram";
            this.chkWireDiagram.Size = new System.Drawing.Size(410, 19);
            this.chkWireDiagram.TabIndex = 1;
            this.chkWireDiagram.Text = "System Wiring Diagram";
            this.chkWireDiagram.CheckedChanged += new System.EventHandler(this.chkBox_CheckedChanged);
            // 
            // grbxMountingSchema
            // 
            this.grbxMountingSchema.Controls.Add(this.mountingWiringDiagramCheckBox);
            this.grbxMountingSchema.Controls.Add(this.mountingPipingDiagramCheckBox);
            this.grbxMountingSchema.Controls.Add(this.scalePopupContainerEdit);
            this.grbxMountingSchema.Location = new System.Drawing.Point(9, 114);
            this.grbxMountingSchema.Name = "grbxMountingSchema";
            this.grbxMountingSchema.Size = new System.Drawing.Size(432, 104);
            this.grbxMountingSchema.TabIndex = 3;
            this.grbxMountingSchema.TabStop = false;
            this.grbxMountingSchema.Text = "Mounting Schema";
            // 
            // mountingWiringDiagramCheckBox
            // 
            this.mountingWiringDiagramCheckBox.Checked = true;
            this.mountingWiringDiagramCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mountingWiringDiagramCheckBox.Location = new System.Drawing.Point(14, 44);
            this.mountingWiringDiagramCheckBox.Name = "mountingWiringDiagramCheckBox";
            this.mountingWiringDiagramCheckBox.Size = new System.Drawing.Size(410, 19);
            this.mountingWiringDiagramCheckBox.TabIndex = 1;
            this.mountingWiringDiagramCheckBox.Text = "XPower";
            this.mountingWiringDiagramCheckBox.CheckedChanged += new System.EventHandler(this.MountingWiringDiagramCheckBoxOnCheckedChanged);
            // 
            // mountingPipingDiagramCheckBox
            // 
            this.mountingPipingDiagramCheckBox.Checked = true;
            this.mountingPipingDiagramCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mountingPipingDiagramCheckBox.Location = new System.Drawing.Point(14, 19);
            this.mountingPipingDiagramCheckBox.Name = "mountingPipingDiagramCheckBox";
            this.mountingPipingDiagramCheckBox.Size = new System.Drawing.Size(410, 19);
            this.mountingPipingDiagramCheckBox.TabIndex = 0;
            this.mountingPipingDiagramCheckBox.Text = "Piping Diagram";
            this.mountingPipingDiagramCheckBox.CheckedChanged += new System.EventHandler(this.MountingPipingDiagramCheckBoxOnCheckedChanged);
            // 
            // scalePopupContainerEdit
            // 
            this.scalePopupContainerEdit.EditValue = "popupContainerEdit1";
            this.scalePopupContainerEdit.Location = new System.Drawing.Point(14, 69);
            this.scalePopupContainerEdit.Name = "scalePopupContainerEdit";
            this.scalePopupContainerEdit.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.scalePopupContainerEdit.Properties.Appearance.Options.UseBackColor = true;
            this.scalePopupContainerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.scalePopupContainerEdit.Properties.CloseOnOuterMouseClick = false;
            this.scalePopupContainerEdit.Properties.PopupControl = this.scalePopupContainerControl;
            this.scalePopupContainerEdit.Properties.PopupSizeable = false;
            this.scalePopupContainerEdit.Size = new System.Drawing.Size(410, 20);
            this.scalePopupContainerEdit.TabIndex = 0;
            this.scalePopupContainerEdit.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.QueryScaleResultValue);
            this.scalePopupContainerEdit.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.scalePopupContainerEdit_Closed);
            this.scalePopupContainerEdit.EditValueChanged += new System.EventHandler(this.scalePopupContainerEdit_EditValueChanged);
            // 
            // chkCheckAll
            // 
            this.chkCheckAll.Checked = true;
            this.chkCheckAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCheckAll.Location = new System.Drawing.Point(22, 18);
            this.chkCheckAll.Name = "chkCheckAll";
            this.chkCheckAll.Size = new System.Drawing.Size(410, 19);
            this.chkCheckAll.TabIndex = 0;
            this.chkCheckAll.Text = "XCheckAll";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.systemsTreeList1);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(264, 491);
            this.panel1.TabIndex = 3;
            // 
            // systemsTreeList1
            // 
            this.systemsTreeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.systemsTreeList1.Location = new System.Drawing.Point(0, 0);
            this.systemsTreeList1.Name = "systemsTreeList1";
            this.systemsTreeList1.Size = new System.Drawing.Size(264, 491);
            this.systemsTreeList1.TabIndex = 3;
            this.systemsTreeList1.SelectionChanged += new System.EventHandler(this.SystemsTreeList1OnSelectionChanged);
            // 
            // TfrmPrintOptions
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(743, 553);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupPages);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TfrmPrintOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print Options";
            this.Shown += new System.EventHandler(this.TfrmPrintOptions_Shown);
            this.groupPages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scalePopupContainerControl)).EndInit();
            this.scalePopupContainerControl.ResumeLayout(false);
            this.scalePopupContainerControl.PerformLayout();
            this.scaleGroupBox.ResumeLayout(false);
            this.scaleGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drawingNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableItemPopupContainerControl)).EndInit();
            this.tableItemPopupContainerControl.ResumeLayout(false);
            this.tableItemGroupBox.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.grbxTables.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tableItemPopupContainerEdit.Properties)).EndInit();
            this.grbxPrincipalSchema.ResumeLayout(false);
            this.grbxMountingSchema.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scalePopupContainerEdit.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// This is the form's AcceptButton, but DialogResult is set only in btnOk_Click after the
        /// print lock check. Cancel closes through its own DialogResult, without a handler.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        //UI components
        private System.Windows.Forms.GroupBox groupPages;
        public System.Windows.Forms.CheckBox chkPipeDiagram;
        public System.Windows.Forms.CheckBox chkWireDiagram; //principle
        public System.Windows.Forms.CheckBox chkCoverPage;
        public System.Windows.Forms.CheckBox chkCalculation;//caluculation
        public System.Windows.Forms.CheckBox chkProjectWiring; //schemawiring
        public System.Windows.Forms.CheckBox chkEquipmentList;//EquipmentList
        public System.Windows.Forms.CheckBox chkPriceList; // PriceList
        /// <summary>
        /// Has no designer handler; the select-all presenter drives it.
        /// </summary>
        public System.Windows.Forms.CheckBox chkCheckAll;
        private System.Windows.Forms.GroupBox grbxPrincipalSchema;
        private System.Windows.Forms.GroupBox grbxMountingSchema;
        private System.Windows.Forms.GroupBox grbxTables;
        public System.Windows.Forms.CheckBox mountingWiringDiagramCheckBox;
        public System.Windows.Forms.CheckBox mountingPipingDiagramCheckBox;
        public System.Windows.Forms.CheckBox chkSelection;
        private System.Windows.Forms.GroupBox groupBox3;
        public System.Windows.Forms.CheckBox chkPowerWiring;
        public System.Windows.Forms.CheckBox chkDescriptions;
        private SystemsTreeList systemsTreeList1;
        /// <summary>
        /// CloseOnOuterMouseClick is false, so clicking outside does not close the scale popup. Its
        /// Closed handler rewrites the caption.
        /// </summary>
        private DevExpress.XtraEditors.PopupContainerEdit scalePopupContainerEdit;
        /// <summary>
        /// Hidden, since Visible is false, and outside the select-all set, but still read from
        /// PrintOptions.Current and copied into GetPrintOptions' result.
        /// </summary>
        public System.Windows.Forms.CheckBox chkInfoSeperatePage;
        private DevExpress.XtraEditors.PopupContainerControl scalePopupContainerControl;
        private System.Windows.Forms.RadioButton fitToPageRadioButton;
        private System.Windows.Forms.RadioButton scaleRadioButton;
        /// <summary>
        /// Disabled until the scale radio button is checked.
        /// </summary>
        private System.Windows.Forms.GroupBox scaleGroupBox;
        private System.Windows.Forms.Label pageLabel;
        private System.Windows.Forms.Label drawingLabel;
        /// <summary>
        /// Range 0 to 1000000 with two decimals and default 1, the same as pageNumericUpDown. Zero
        /// is accepted here and rejected by ValidateScale.
        /// </summary>
        private System.Windows.Forms.NumericUpDown drawingNumericUpDown;
        private System.Windows.Forms.ComboBox pageUnitsComboBox;
        private System.Windows.Forms.NumericUpDown pageNumericUpDown;
        private System.Windows.Forms.ComboBox drawingUnitsComboBox;

        private System.Windows.Forms.Panel panel1;

        private DevExpress.XtraEditors.PopupContainerEdit tableItemPopupContainerEdit;
        private DevExpress.XtraEditors.PopupContainerControl tableItemPopupContainerControl;
        public System.Windows.Forms.CheckBox chkTotalAmountOfRefrigerant;
        public System.Windows.Forms.CheckBox chkLimitDensity;
        public System.Windows.Forms.CheckBox chkAdditionalCharge;
        public System.Windows.Forms.CheckBox chkWires;
        public System.Windows.Forms.CheckBox chkPipeWork;
        private System.Windows.Forms.GroupBox tableItemGroupBox;
        public System.Windows.Forms.CheckBox chkSummaryEquipmentList;
    }
}
