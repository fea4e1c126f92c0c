namespace LanriDor
{
    partial class TfrmCorrectionFactors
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TfrmCorrectionFactors));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lbIDUCoolTemp = new System.Windows.Forms.Label();
            this.lbIDUHeatLength = new System.Windows.Forms.Label();
            this.lbIDUHeatTemp = new System.Windows.Forms.Label();
            this.lbIDUCoolLength = new System.Windows.Forms.Label();
            this.lbAsteriskCool = new System.Windows.Forms.Label();
            this.lbAsteriskHeat = new System.Windows.Forms.Label();
            this.lbCoolRatio = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lbHeatRatio = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbRealLengthToIDUTitle = new System.Windows.Forms.Label();
            this.lbEquivalentLengthToIDUTitle = new System.Windows.Forms.Label();
            this.lbEquivalentLengthToIDUValue = new System.Windows.Forms.Label();
            this.lbRealLengthToIDUValue = new System.Windows.Forms.Label();
            this.lbOUTotalCorrectedHeatingCapacityValue = new System.Windows.Forms.Label();
            this.lbOUTotalCorrectedHeatingCapacityTitle = new System.Windows.Forms.Label();
            this.lbOUTotalCorrectedCoolingCapacityValue = new System.Windows.Forms.Label();
            this.lbOUTotalCorrectedCoolingCapacityTitle = new System.Windows.Forms.Label();
            this.groupGeneral = new System.Windows.Forms.GroupBox();
            this.groupOutdoorUnits = new System.Windows.Forms.GroupBox();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lbCoolCOP2 = new System.Windows.Forms.Label();
            this.lbCoolCOP3 = new System.Windows.Forms.Label();
            this.lbCoolCOP4 = new System.Windows.Forms.Label();
            this.lbCoolCOP5 = new System.Windows.Forms.Label();
            this.lbCoolCOP1 = new System.Windows.Forms.Label();
            this.lbHeatCOP2 = new System.Windows.Forms.Label();
            this.lbHeatCOP3 = new System.Windows.Forms.Label();
            this.lbHeatCOP4 = new System.Windows.Forms.Label();
            this.lbHeatCOP5 = new System.Windows.Forms.Label();
            this.lbHeatCOP1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbAsteriskOUHeat = new System.Windows.Forms.Label();
            this.lbAsteriskOUCool = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.lbOUCoolTemp1 = new System.Windows.Forms.Label();
            this.lbHeatCoef = new System.Windows.Forms.Label();
            this.lbOUCoolTemp5 = new System.Windows.Forms.Label();
            this.lbOUCoolTemp4 = new System.Windows.Forms.Label();
            this.lbOUCoolTemp3 = new System.Windows.Forms.Label();
            this.lbOUCoolTemp2 = new System.Windows.Forms.Label();
            this.lbCoolingCoef = new System.Windows.Forms.Label();
            this.lbOUCoolLength = new System.Windows.Forms.Label();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lbOUHeatTemp1 = new System.Windows.Forms.Label();
            this.lbFrost2 = new System.Windows.Forms.Label();
            this.lbOUHeatTemp5 = new System.Windows.Forms.Label();
            this.lbFrost3 = new System.Windows.Forms.Label();
            this.lbOUHeatTemp4 = new System.Windows.Forms.Label();
            this.lbFrost4 = new System.Windows.Forms.Label();
            this.lbOUHeatTemp3 = new System.Windows.Forms.Label();
            this.lbFrost5 = new System.Windows.Forms.Label();
            this.lbOUHeatTemp2 = new System.Windows.Forms.Label();
            this.lbFrost1 = new System.Windows.Forms.Label();
            this.lbOUHeatLength = new System.Windows.Forms.Label();
            this.groupIndoors = new System.Windows.Forms.GroupBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupGeneral.SuspendLayout();
            this.groupOutdoorUnits.SuspendLayout();
            this.groupIndoors.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(99, 74);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 13);
            this.label1.TabIndex = 48;
            this.label1.Text = "Length && Elevation (H)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(142, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 13);
            this.label2.TabIndex = 47;
            this.label2.Text = "Temperature";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Blue;
            this.label6.Location = new System.Drawing.Point(99, 48);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(113, 13);
            this.label6.TabIndex = 46;
            this.label6.Text = "Length && Elevation (H)";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Blue;
            this.label9.Location = new System.Drawing.Point(143, 35);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(67, 13);
            this.label9.TabIndex = 45;
            this.label9.Text = "Temperature";
            // 
            // lbIDUCoolTemp
            // 
            this.lbIDUCoolTemp.AutoSize = true;
            this.lbIDUCoolTemp.Location = new System.Drawing.Point(224, 35);
            this.lbIDUCoolTemp.Name = "lbIDUCoolTemp";
            this.lbIDUCoolTemp.Size = new System.Drawing.Size(41, 13);
            this.lbIDUCoolTemp.TabIndex = 49;
            this.lbIDUCoolTemp.Text = "label11";
            // 
            // lbIDUHeatLength
            // 
            this.lbIDUHeatLength.AutoSize = true;
            this.lbIDUHeatLength.Location = new System.Drawing.Point(224, 72);
            this.lbIDUHeatLength.Name = "lbIDUHeatLength";
            this.lbIDUHeatLength.Size = new System.Drawing.Size(41, 13);
            this.lbIDUHeatLength.TabIndex = 50;
            this.lbIDUHeatLength.Text = "label12";
            // 
            // lbIDUHeatTemp
            // 
            this.lbIDUHeatTemp.AutoSize = true;
            this.lbIDUHeatTemp.Location = new System.Drawing.Point(224, 59);
            this.lbIDUHeatTemp.Name = "lbIDUHeatTemp";
            this.lbIDUHeatTemp.Size = new System.Drawing.Size(41, 13);
            this.lbIDUHeatTemp.TabIndex = 51;
            this.lbIDUHeatTemp.Text = "label13";
            // 
            // lbIDUCoolLength
            // 
            this.lbIDUCoolLength.AutoSize = true;
            this.lbIDUCoolLength.Location = new System.Drawing.Point(224, 46);
            this.lbIDUCoolLength.Name = "lbIDUCoolLength";
            this.lbIDUCoolLength.Size = new System.Drawing.Size(41, 13);
            this.lbIDUCoolLength.TabIndex = 52;
            this.lbIDUCoolLength.Text = "label15";
            // 
            // lbAsteriskCool
            // 
            this.lbAsteriskCool.AutoSize = true;
            this.lbAsteriskCool.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAsteriskCool.Location = new System.Drawing.Point(209, 46);
            this.lbAsteriskCool.Name = "lbAsteriskCool";
            this.lbAsteriskCool.Size = new System.Drawing.Size(17, 24);
            this.lbAsteriskCool.TabIndex = 78;
            this.lbAsteriskCool.Text = "*";
            // 
            // lbAsteriskHeat
            // 
            this.lbAsteriskHeat.AutoSize = true;
            this.lbAsteriskHeat.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAsteriskHeat.Location = new System.Drawing.Point(209, 72);
            this.lbAsteriskHeat.Name = "lbAsteriskHeat";
            this.lbAsteriskHeat.Size = new System.Drawing.Size(17, 24);
            this.lbAsteriskHeat.TabIndex = 79;
            this.lbAsteriskHeat.Text = "*";
            // 
            // lbCoolRatio
            // 
            this.lbCoolRatio.AutoSize = true;
            this.lbCoolRatio.Location = new System.Drawing.Point(224, 16);
            this.lbCoolRatio.Name = "lbCoolRatio";
            this.lbCoolRatio.Size = new System.Drawing.Size(41, 13);
            this.lbCoolRatio.TabIndex = 84;
            this.lbCoolRatio.Text = "label15";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Blue;
            this.label12.Location = new System.Drawing.Point(9, 16);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(132, 13);
            this.label12.TabIndex = 83;
            this.label12.Text = "Indoor/Outdoor ratio (Ruc)";
            // 
            // lbHeatRatio
            // 
            this.lbHeatRatio.AutoSize = true;
            this.lbHeatRatio.Location = new System.Drawing.Point(224, 29);
            this.lbHeatRatio.Name = "lbHeatRatio";
            this.lbHeatRatio.Size = new System.Drawing.Size(41, 13);
            this.lbHeatRatio.TabIndex = 86;
            this.lbHeatRatio.Text = "label15";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.Red;
            this.label13.Location = new System.Drawing.Point(9, 29);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(132, 13);
            this.label13.TabIndex = 85;
            this.label13.Text = "Indoor/Outdoor ratio (Ruh)";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(12, 19);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(354, 13);
            this.labelControl3.TabIndex = 88;
            this.labelControl3.Text = "* = 100% factor because the user hasnt specified any elevations/lengths";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(12, 129);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(371, 13);
            this.labelControl4.TabIndex = 89;
            this.labelControl4.Text = "Indoor factors crossed out have not been applied according to the following :";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(12, 147);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(564, 180);
            this.pictureBox1.TabIndex = 90;
            this.pictureBox1.TabStop = false;
            // 
            // lbRealLengthToIDUTitle
            // 
            this.lbRealLengthToIDUTitle.AutoSize = true;
            this.lbRealLengthToIDUTitle.Location = new System.Drawing.Point(71, 87);
            this.lbRealLengthToIDUTitle.Name = "lbRealLengthToIDUTitle";
            this.lbRealLengthToIDUTitle.Size = new System.Drawing.Size(140, 13);
            this.lbRealLengthToIDUTitle.TabIndex = 95;
            this.lbRealLengthToIDUTitle.Text = "Pipe length from furthest OU";
            // 
            // lbEquivalentLengthToIDUTitle
            // 
            this.lbEquivalentLengthToIDUTitle.AutoSize = true;
            this.lbEquivalentLengthToIDUTitle.Location = new System.Drawing.Point(16, 100);
            this.lbEquivalentLengthToIDUTitle.Name = "lbEquivalentLengthToIDUTitle";
            this.lbEquivalentLengthToIDUTitle.Size = new System.Drawing.Size(195, 13);
            this.lbEquivalentLengthToIDUTitle.TabIndex = 96;
            this.lbEquivalentLengthToIDUTitle.Text = "Pipe length(equivalent) from furthest OU";
            // 
            // lbEquivalentLengthToIDUValue
            // 
            this.lbEquivalentLengthToIDUValue.AutoSize = true;
            this.lbEquivalentLengthToIDUValue.Location = new System.Drawing.Point(224, 98);
            this.lbEquivalentLengthToIDUValue.Name = "lbEquivalentLengthToIDUValue";
            this.lbEquivalentLengthToIDUValue.Size = new System.Drawing.Size(33, 13);
            this.lbEquivalentLengthToIDUValue.TabIndex = 97;
            this.lbEquivalentLengthToIDUValue.Text = "value";
            // 
            // lbRealLengthToIDUValue
            // 
            this.lbRealLengthToIDUValue.AutoSize = true;
            this.lbRealLengthToIDUValue.Location = new System.Drawing.Point(224, 85);
            this.lbRealLengthToIDUValue.Name = "lbRealLengthToIDUValue";
            this.lbRealLengthToIDUValue.Size = new System.Drawing.Size(33, 13);
            this.lbRealLengthToIDUValue.TabIndex = 98;
            this.lbRealLengthToIDUValue.Text = "value";
            // 
            // lbOUTotalCorrectedHeatingCapacityValue
            // 
            this.lbOUTotalCorrectedHeatingCapacityValue.AutoSize = true;
            this.lbOUTotalCorrectedHeatingCapacityValue.Location = new System.Drawing.Point(224, 55);
            this.lbOUTotalCorrectedHeatingCapacityValue.Name = "lbOUTotalCorrectedHeatingCapacityValue";
            this.lbOUTotalCorrectedHeatingCapacityValue.Size = new System.Drawing.Size(33, 13);
            this.lbOUTotalCorrectedHeatingCapacityValue.TabIndex = 100;
            this.lbOUTotalCorrectedHeatingCapacityValue.Text = "value";
            // 
            // lbOUTotalCorrectedHeatingCapacityTitle
            // 
            this.lbOUTotalCorrectedHeatingCapacityTitle.AutoSize = true;
            this.lbOUTotalCorrectedHeatingCapacityTitle.ForeColor = System.Drawing.Color.Red;
            this.lbOUTotalCorrectedHeatingCapacityTitle.Location = new System.Drawing.Point(10, 55);
            this.lbOUTotalCorrectedHeatingCapacityTitle.Name = "lbOUTotalCorrectedHeatingCapacityTitle";
            this.lbOUTotalCorrectedHeatingCapacityTitle.Size = new System.Drawing.Size(203, 13);
            this.lbOUTotalCorrectedHeatingCapacityTitle.TabIndex = 99;
            this.lbOUTotalCorrectedHeatingCapacityTitle.Text = "OUs Corrected Heat Capacity(Calculated)";
            // 
            // lbOUTotalCorrectedCoolingCapacityValue
            // 
            this.lbOUTotalCorrectedCoolingCapacityValue.AutoSize = true;
            this.lbOUTotalCorrectedCoolingCapacityValue.Location = new System.Drawing.Point(224, 42);
            this.lbOUTotalCorrectedCoolingCapacityValue.Name = "lbOUTotalCorrectedCoolingCapacityValue";
            this.lbOUTotalCorrectedCoolingCapacityValue.Size = new System.Drawing.Size(33, 13);
            this.lbOUTotalCorrectedCoolingCapacityValue.TabIndex = 102;
            this.lbOUTotalCorrectedCoolingCapacityValue.Text = "value";
            // 
            // lbOUTotalCorrectedCoolingCapacityTitle
            // 
            this.lbOUTotalCorrectedCoolingCapacityTitle.AutoSize = true;
            this.lbOUTotalCorrectedCoolingCapacityTitle.ForeColor = System.Drawing.Color.Blue;
            this.lbOUTotalCorrectedCoolingCapacityTitle.Location = new System.Drawing.Point(9, 42);
            this.lbOUTotalCorrectedCoolingCapacityTitle.Name = "lbOUTotalCorrectedCoolingCapacityTitle";
            this.lbOUTotalCorrectedCoolingCapacityTitle.Size = new System.Drawing.Size(201, 13);
            this.lbOUTotalCorrectedCoolingCapacityTitle.TabIndex = 101;
            this.lbOUTotalCorrectedCoolingCapacityTitle.Text = "OUs Corrected Cool Capacity(Calculated)";
            // 
            // groupGeneral
            // 
            this.groupGeneral.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupGeneral.Controls.Add(this.label12);
            this.groupGeneral.Controls.Add(this.lbCoolRatio);
            this.groupGeneral.Controls.Add(this.label13);
            this.groupGeneral.Controls.Add(this.lbOUTotalCorrectedCoolingCapacityValue);
            this.groupGeneral.Controls.Add(this.lbHeatRatio);
            this.groupGeneral.Controls.Add(this.lbOUTotalCorrectedCoolingCapacityTitle);
            this.groupGeneral.Controls.Add(this.lbOUTotalCorrectedHeatingCapacityValue);
            this.groupGeneral.Controls.Add(this.lbOUTotalCorrectedHeatingCapacityTitle);
            this.groupGeneral.Location = new System.Drawing.Point(0, 187);
            this.groupGeneral.Name = "groupGeneral";
            this.groupGeneral.Size = new System.Drawing.Size(588, 80);
            this.groupGeneral.TabIndex = 104;
            this.groupGeneral.TabStop = false;
            this.groupGeneral.Text = "General";
            // 
            // groupOutdoorUnits
            // 
            this.groupOutdoorUnits.Controls.Add(this.labelControl2);
            this.groupOutdoorUnits.Controls.Add(this.lbCoolCOP2);
            this.groupOutdoorUnits.Controls.Add(this.lbCoolCOP3);
            this.groupOutdoorUnits.Controls.Add(this.lbCoolCOP4);
            this.groupOutdoorUnits.Controls.Add(this.lbCoolCOP5);
            this.groupOutdoorUnits.Controls.Add(this.lbCoolCOP1);
            this.groupOutdoorUnits.Controls.Add(this.lbHeatCOP2);
            this.groupOutdoorUnits.Controls.Add(this.lbHeatCOP3);
            this.groupOutdoorUnits.Controls.Add(this.lbHeatCOP4);
            this.groupOutdoorUnits.Controls.Add(this.lbHeatCOP5);
            this.groupOutdoorUnits.Controls.Add(this.lbHeatCOP1);
            this.groupOutdoorUnits.Controls.Add(this.label10);
            this.groupOutdoorUnits.Controls.Add(this.label8);
            this.groupOutdoorUnits.Controls.Add(this.label5);
            this.groupOutdoorUnits.Controls.Add(this.lbAsteriskOUHeat);
            this.groupOutdoorUnits.Controls.Add(this.lbAsteriskOUCool);
            this.groupOutdoorUnits.Controls.Add(this.label3);
            this.groupOutdoorUnits.Controls.Add(this.label11);
            this.groupOutdoorUnits.Controls.Add(this.label7);
            this.groupOutdoorUnits.Controls.Add(this.label15);
            this.groupOutdoorUnits.Controls.Add(this.label4);
            this.groupOutdoorUnits.Controls.Add(this.label14);
            this.groupOutdoorUnits.Controls.Add(this.label16);
            this.groupOutdoorUnits.Controls.Add(this.label17);
            this.groupOutdoorUnits.Controls.Add(this.label18);
            this.groupOutdoorUnits.Controls.Add(this.label19);
            this.groupOutdoorUnits.Controls.Add(this.label20);
            this.groupOutdoorUnits.Controls.Add(this.label24);
            this.groupOutdoorUnits.Controls.Add(this.label23);
            this.groupOutdoorUnits.Controls.Add(this.lbOUCoolTemp1);
            this.groupOutdoorUnits.Controls.Add(this.lbHeatCoef);
            this.groupOutdoorUnits.Controls.Add(this.lbOUCoolTemp5);
            this.groupOutdoorUnits.Controls.Add(this.lbOUCoolTemp4);
            this.groupOutdoorUnits.Controls.Add(this.lbOUCoolTemp3);
            this.groupOutdoorUnits.Controls.Add(this.lbOUCoolTemp2);
            this.groupOutdoorUnits.Controls.Add(this.lbCoolingCoef);
            this.groupOutdoorUnits.Controls.Add(this.lbOUCoolLength);
            this.groupOutdoorUnits.Controls.Add(this.labelControl1);
            this.groupOutdoorUnits.Controls.Add(this.lbOUHeatTemp1);
            this.groupOutdoorUnits.Controls.Add(this.lbFrost2);
            this.groupOutdoorUnits.Controls.Add(this.lbOUHeatTemp5);
            this.groupOutdoorUnits.Controls.Add(this.lbFrost3);
            this.groupOutdoorUnits.Controls.Add(this.lbOUHeatTemp4);
            this.groupOutdoorUnits.Controls.Add(this.lbFrost4);
            this.groupOutdoorUnits.Controls.Add(this.lbOUHeatTemp3);
            this.groupOutdoorUnits.Controls.Add(this.lbFrost5);
            this.groupOutdoorUnits.Controls.Add(this.lbOUHeatTemp2);
            this.groupOutdoorUnits.Controls.Add(this.lbFrost1);
            this.groupOutdoorUnits.Controls.Add(this.lbOUHeatLength);
            this.groupOutdoorUnits.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupOutdoorUnits.Location = new System.Drawing.Point(0, 0);
            this.groupOutdoorUnits.Name = "groupOutdoorUnits";
            this.groupOutdoorUnits.Size = new System.Drawing.Size(588, 183);
            this.groupOutdoorUnits.TabIndex = 105;
            this.groupOutdoorUnits.TabStop = false;
            this.groupOutdoorUnits.Text = "Outdoor Units";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(17, 168);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(371, 13);
            this.labelControl2.TabIndex = 100;
            this.labelControl2.Text = "NOTE: Temperature (C) always is the same for all outdoor units of new series";
            // 
            // lbCoolCOP2
            // 
            this.lbCoolCOP2.AutoSize = true;
            this.lbCoolCOP2.Location = new System.Drawing.Point(519, 114);
            this.lbCoolCOP2.Name = "lbCoolCOP2";
            this.lbCoolCOP2.Size = new System.Drawing.Size(27, 13);
            this.lbCoolCOP2.TabIndex = 99;
            this.lbCoolCOP2.Text = "val2";
            // 
            // lbCoolCOP3
            // 
            this.lbCoolCOP3.AutoSize = true;
            this.lbCoolCOP3.Location = new System.Drawing.Point(519, 127);
            this.lbCoolCOP3.Name = "lbCoolCOP3";
            this.lbCoolCOP3.Size = new System.Drawing.Size(27, 13);
            this.lbCoolCOP3.TabIndex = 98;
            this.lbCoolCOP3.Text = "val3";
            // 
            // lbCoolCOP4
            // 
            this.lbCoolCOP4.AutoSize = true;
            this.lbCoolCOP4.Location = new System.Drawing.Point(519, 140);
            this.lbCoolCOP4.Name = "lbCoolCOP4";
            this.lbCoolCOP4.Size = new System.Drawing.Size(27, 13);
            this.lbCoolCOP4.TabIndex = 97;
            this.lbCoolCOP4.Text = "val4";
            // 
            // lbCoolCOP5
            // 
            this.lbCoolCOP5.AutoSize = true;
            this.lbCoolCOP5.Location = new System.Drawing.Point(519, 153);
            this.lbCoolCOP5.Name = "lbCoolCOP5";
            this.lbCoolCOP5.Size = new System.Drawing.Size(27, 13);
            this.lbCoolCOP5.TabIndex = 96;
            this.lbCoolCOP5.Text = "val5";
            // 
            // lbCoolCOP1
            // 
            this.lbCoolCOP1.AutoSize = true;
            this.lbCoolCOP1.Location = new System.Drawing.Point(519, 101);
            this.lbCoolCOP1.Name = "lbCoolCOP1";
            this.lbCoolCOP1.Size = new System.Drawing.Size(27, 13);
            this.lbCoolCOP1.TabIndex = 95;
            this.lbCoolCOP1.Text = "val1";
            // 
            // lbHeatCOP2
            // 
            this.lbHeatCOP2.AutoSize = true;
            this.lbHeatCOP2.Location = new System.Drawing.Point(458, 114);
            this.lbHeatCOP2.Name = "lbHeatCOP2";
            this.lbHeatCOP2.Size = new System.Drawing.Size(27, 13);
            this.lbHeatCOP2.TabIndex = 94;
            this.lbHeatCOP2.Text = "val2";
            // 
            // lbHeatCOP3
            // 
            this.lbHeatCOP3.AutoSize = true;
            this.lbHeatCOP3.Location = new System.Drawing.Point(458, 127);
            this.lbHeatCOP3.Name = "lbHeatCOP3";
            this.lbHeatCOP3.Size = new System.Drawing.Size(27, 13);
            this.lbHeatCOP3.TabIndex = 93;
            this.lbHeatCOP3.Text = "val3";
            // 
            // lbHeatCOP4
            // 
            this.lbHeatCOP4.AutoSize = true;
            this.lbHeatCOP4.Location = new System.Drawing.Point(458, 140);
            this.lbHeatCOP4.Name = "lbHeatCOP4";
            this.lbHeatCOP4.Size = new System.Drawing.Size(27, 13);
            this.lbHeatCOP4.TabIndex = 92;
            this.lbHeatCOP4.Text = "val4";
            // 
            // lbHeatCOP5
            // 
            this.lbHeatCOP5.AutoSize = true;
            this.lbHeatCOP5.Location = new System.Drawing.Point(458, 153);
            this.lbHeatCOP5.Name = "lbHeatCOP5";
            this.lbHeatCOP5.Size = new System.Drawing.Size(27, 13);
            this.lbHeatCOP5.TabIndex = 91;
            this.lbHeatCOP5.Text = "val5";
            // 
            // lbHeatCOP1
            // 
            this.lbHeatCOP1.AutoSize = true;
            this.lbHeatCOP1.Location = new System.Drawing.Point(458, 101);
            this.lbHeatCOP1.Name = "lbHeatCOP1";
            this.lbHeatCOP1.Size = new System.Drawing.Size(27, 13);
            this.lbHeatCOP1.TabIndex = 90;
            this.lbHeatCOP1.Text = "val1";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Blue;
            this.label10.Location = new System.Drawing.Point(514, 87);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 13);
            this.label10.TabIndex = 89;
            this.label10.Text = "Cool COP";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(453, 87);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(55, 13);
            this.label8.TabIndex = 88;
            this.label8.Text = "Heat COP";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Blue;
            this.label5.Location = new System.Drawing.Point(82, 35);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(112, 13);
            this.label5.TabIndex = 28;
            this.label5.Text = "Length && Elevation (B)";
            // 
            // lbAsteriskOUHeat
            // 
            this.lbAsteriskOUHeat.AutoSize = true;
            this.lbAsteriskOUHeat.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAsteriskOUHeat.Location = new System.Drawing.Point(391, 35);
            this.lbAsteriskOUHeat.Name = "lbAsteriskOUHeat";
            this.lbAsteriskOUHeat.Size = new System.Drawing.Size(17, 24);
            this.lbAsteriskOUHeat.TabIndex = 81;
            this.lbAsteriskOUHeat.Text = "*";
            // 
            // lbAsteriskOUCool
            // 
            this.lbAsteriskOUCool.AutoSize = true;
            this.lbAsteriskOUCool.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAsteriskOUCool.Location = new System.Drawing.Point(192, 35);
            this.lbAsteriskOUCool.Name = "lbAsteriskOUCool";
            this.lbAsteriskOUCool.Size = new System.Drawing.Size(17, 24);
            this.lbAsteriskOUCool.TabIndex = 80;
            this.lbAsteriskOUCool.Text = "*";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(59, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 13);
            this.label3.TabIndex = 26;
            this.label3.Text = "Temperature (C)";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Blue;
            this.label11.Location = new System.Drawing.Point(14, 60);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(135, 13);
            this.label11.TabIndex = 26;
            this.label11.Text = "Cooling Corr. Coef. (6 serie)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(295, 87);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(83, 13);
            this.label7.TabIndex = 29;
            this.label7.Text = "Temperature (C)";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.Red;
            this.label15.Location = new System.Drawing.Point(261, 60);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(97, 13);
            this.label15.TabIndex = 29;
            this.label15.Text = "Heating Corr. Coef.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(388, 87);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 13);
            this.label4.TabIndex = 31;
            this.label4.Text = "Frost (D)";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Red;
            this.label14.Location = new System.Drawing.Point(281, 35);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(112, 13);
            this.label14.TabIndex = 39;
            this.label14.Text = "Length && Elevation (B)";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(11, 100);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(20, 13);
            this.label16.TabIndex = 40;
            this.label16.Text = "#1";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(11, 139);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(20, 13);
            this.label17.TabIndex = 41;
            this.label17.Text = "#4";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(11, 126);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(20, 13);
            this.label18.TabIndex = 42;
            this.label18.Text = "#3";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(11, 152);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(20, 13);
            this.label19.TabIndex = 43;
            this.label19.Text = "#5";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(11, 113);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(20, 13);
            this.label20.TabIndex = 44;
            this.label20.Text = "#2";
            // 
            // label24
            // 
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(260, 73);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(240, 13);
            this.label24.TabIndex = 53;
            this.label24.Text = "A = outdoor nominal heating * Heating Corr. Coef.";
            // 
            // label23
            // 
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(11, 74);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(240, 13);
            this.label23.TabIndex = 53;
            this.label23.Text = "A = outdoor nominal cooling * Cooling Corr. Coef.";
            // 
            // lbOUCoolTemp1
            // 
            this.lbOUCoolTemp1.AutoSize = true;
            this.lbOUCoolTemp1.Location = new System.Drawing.Point(79, 100);
            this.lbOUCoolTemp1.Name = "lbOUCoolTemp1";
            this.lbOUCoolTemp1.Size = new System.Drawing.Size(85, 13);
            this.lbOUCoolTemp1.TabIndex = 53;
            this.lbOUCoolTemp1.Text = "lbOUCoolTemp1";
            // 
            // lbHeatCoef
            // 
            this.lbHeatCoef.AutoSize = true;
            this.lbHeatCoef.Location = new System.Drawing.Point(356, 60);
            this.lbHeatCoef.Name = "lbHeatCoef";
            this.lbHeatCoef.Size = new System.Drawing.Size(85, 13);
            this.lbHeatCoef.TabIndex = 53;
            this.lbHeatCoef.Text = "lbOUCoolTemp1";
            // 
            // lbOUCoolTemp5
            // 
            this.lbOUCoolTemp5.AutoSize = true;
            this.lbOUCoolTemp5.Location = new System.Drawing.Point(79, 152);
            this.lbOUCoolTemp5.Name = "lbOUCoolTemp5";
            this.lbOUCoolTemp5.Size = new System.Drawing.Size(41, 13);
            this.lbOUCoolTemp5.TabIndex = 54;
            this.lbOUCoolTemp5.Text = "label22";
            // 
            // lbOUCoolTemp4
            // 
            this.lbOUCoolTemp4.AutoSize = true;
            this.lbOUCoolTemp4.Location = new System.Drawing.Point(79, 139);
            this.lbOUCoolTemp4.Name = "lbOUCoolTemp4";
            this.lbOUCoolTemp4.Size = new System.Drawing.Size(41, 13);
            this.lbOUCoolTemp4.TabIndex = 55;
            this.lbOUCoolTemp4.Text = "label23";
            // 
            // lbOUCoolTemp3
            // 
            this.lbOUCoolTemp3.AutoSize = true;
            this.lbOUCoolTemp3.Location = new System.Drawing.Point(79, 126);
            this.lbOUCoolTemp3.Name = "lbOUCoolTemp3";
            this.lbOUCoolTemp3.Size = new System.Drawing.Size(41, 13);
            this.lbOUCoolTemp3.TabIndex = 56;
            this.lbOUCoolTemp3.Text = "label24";
            // 
            // lbOUCoolTemp2
            // 
            this.lbOUCoolTemp2.AutoSize = true;
            this.lbOUCoolTemp2.Location = new System.Drawing.Point(79, 113);
            this.lbOUCoolTemp2.Name = "lbOUCoolTemp2";
            this.lbOUCoolTemp2.Size = new System.Drawing.Size(41, 13);
            this.lbOUCoolTemp2.TabIndex = 57;
            this.lbOUCoolTemp2.Text = "label25";
            // 
            // lbCoolingCoef
            // 
            this.lbCoolingCoef.AutoSize = true;
            this.lbCoolingCoef.Location = new System.Drawing.Point(151, 60);
            this.lbCoolingCoef.Name = "lbCoolingCoef";
            this.lbCoolingCoef.Size = new System.Drawing.Size(41, 13);
            this.lbCoolingCoef.TabIndex = 57;
            this.lbCoolingCoef.Text = "label25";
            // 
            // lbOUCoolLength
            // 
            this.lbOUCoolLength.AutoSize = true;
            this.lbOUCoolLength.Location = new System.Drawing.Point(214, 35);
            this.lbOUCoolLength.Name = "lbOUCoolLength";
            this.lbOUCoolLength.Size = new System.Drawing.Size(41, 13);
            this.lbOUCoolLength.TabIndex = 58;
            this.lbOUCoolLength.Text = "label30";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 19);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(354, 13);
            this.labelControl1.TabIndex = 82;
            this.labelControl1.Text = "* = 100% factor because the user hasnt specified any elevations/lengths";
            // 
            // lbOUHeatTemp1
            // 
            this.lbOUHeatTemp1.AutoSize = true;
            this.lbOUHeatTemp1.Location = new System.Drawing.Point(309, 100);
            this.lbOUHeatTemp1.Name = "lbOUHeatTemp1";
            this.lbOUHeatTemp1.Size = new System.Drawing.Size(41, 13);
            this.lbOUHeatTemp1.TabIndex = 63;
            this.lbOUHeatTemp1.Text = "label35";
            // 
            // lbFrost2
            // 
            this.lbFrost2.AutoSize = true;
            this.lbFrost2.Location = new System.Drawing.Point(388, 113);
            this.lbFrost2.Name = "lbFrost2";
            this.lbFrost2.Size = new System.Drawing.Size(41, 13);
            this.lbFrost2.TabIndex = 77;
            this.lbFrost2.Text = "label41";
            // 
            // lbOUHeatTemp5
            // 
            this.lbOUHeatTemp5.AutoSize = true;
            this.lbOUHeatTemp5.Location = new System.Drawing.Point(309, 152);
            this.lbOUHeatTemp5.Name = "lbOUHeatTemp5";
            this.lbOUHeatTemp5.Size = new System.Drawing.Size(41, 13);
            this.lbOUHeatTemp5.TabIndex = 64;
            this.lbOUHeatTemp5.Text = "label34";
            // 
            // lbFrost3
            // 
            this.lbFrost3.AutoSize = true;
            this.lbFrost3.Location = new System.Drawing.Point(388, 126);
            this.lbFrost3.Name = "lbFrost3";
            this.lbFrost3.Size = new System.Drawing.Size(41, 13);
            this.lbFrost3.TabIndex = 76;
            this.lbFrost3.Text = "label42";
            // 
            // lbOUHeatTemp4
            // 
            this.lbOUHeatTemp4.AutoSize = true;
            this.lbOUHeatTemp4.Location = new System.Drawing.Point(309, 139);
            this.lbOUHeatTemp4.Name = "lbOUHeatTemp4";
            this.lbOUHeatTemp4.Size = new System.Drawing.Size(41, 13);
            this.lbOUHeatTemp4.TabIndex = 65;
            this.lbOUHeatTemp4.Text = "label33";
            // 
            // lbFrost4
            // 
            this.lbFrost4.AutoSize = true;
            this.lbFrost4.Location = new System.Drawing.Point(388, 139);
            this.lbFrost4.Name = "lbFrost4";
            this.lbFrost4.Size = new System.Drawing.Size(41, 13);
            this.lbFrost4.TabIndex = 75;
            this.lbFrost4.Text = "label43";
            // 
            // lbOUHeatTemp3
            // 
            this.lbOUHeatTemp3.AutoSize = true;
            this.lbOUHeatTemp3.Location = new System.Drawing.Point(309, 126);
            this.lbOUHeatTemp3.Name = "lbOUHeatTemp3";
            this.lbOUHeatTemp3.Size = new System.Drawing.Size(41, 13);
            this.lbOUHeatTemp3.TabIndex = 66;
            this.lbOUHeatTemp3.Text = "label32";
            // 
            // lbFrost5
            // 
            this.lbFrost5.AutoSize = true;
            this.lbFrost5.Location = new System.Drawing.Point(388, 152);
            this.lbFrost5.Name = "lbFrost5";
            this.lbFrost5.Size = new System.Drawing.Size(41, 13);
            this.lbFrost5.TabIndex = 74;
            this.lbFrost5.Text = "label44";
            // 
            // lbOUHeatTemp2
            // 
            this.lbOUHeatTemp2.AutoSize = true;
            this.lbOUHeatTemp2.Location = new System.Drawing.Point(309, 113);
            this.lbOUHeatTemp2.Name = "lbOUHeatTemp2";
            this.lbOUHeatTemp2.Size = new System.Drawing.Size(41, 13);
            this.lbOUHeatTemp2.TabIndex = 67;
            this.lbOUHeatTemp2.Text = "label31";
            // 
            // lbFrost1
            // 
            this.lbFrost1.AutoSize = true;
            this.lbFrost1.Location = new System.Drawing.Point(388, 100);
            this.lbFrost1.Name = "lbFrost1";
            this.lbFrost1.Size = new System.Drawing.Size(41, 13);
            this.lbFrost1.TabIndex = 73;
            this.lbFrost1.Text = "label45";
            // 
            // lbOUHeatLength
            // 
            this.lbOUHeatLength.AutoSize = true;
            this.lbOUHeatLength.Location = new System.Drawing.Point(415, 35);
            this.lbOUHeatLength.Name = "lbOUHeatLength";
            this.lbOUHeatLength.Size = new System.Drawing.Size(41, 13);
            this.lbOUHeatLength.TabIndex = 68;
            this.lbOUHeatLength.Text = "label40";
            // 
            // groupIndoors
            // 
            this.groupIndoors.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupIndoors.Controls.Add(this.label22);
            this.groupIndoors.Controls.Add(this.label21);
            this.groupIndoors.Controls.Add(this.labelControl3);
            this.groupIndoors.Controls.Add(this.lbAsteriskCool);
            this.groupIndoors.Controls.Add(this.lbAsteriskHeat);
            this.groupIndoors.Controls.Add(this.pictureBox1);
            this.groupIndoors.Controls.Add(this.labelControl4);
            this.groupIndoors.Controls.Add(this.label9);
            this.groupIndoors.Controls.Add(this.lbRealLengthToIDUValue);
            this.groupIndoors.Controls.Add(this.label6);
            this.groupIndoors.Controls.Add(this.lbEquivalentLengthToIDUValue);
            this.groupIndoors.Controls.Add(this.label2);
            this.groupIndoors.Controls.Add(this.lbEquivalentLengthToIDUTitle);
            this.groupIndoors.Controls.Add(this.label1);
            this.groupIndoors.Controls.Add(this.lbRealLengthToIDUTitle);
            this.groupIndoors.Controls.Add(this.lbIDUCoolTemp);
            this.groupIndoors.Controls.Add(this.lbIDUHeatLength);
            this.groupIndoors.Controls.Add(this.lbIDUHeatTemp);
            this.groupIndoors.Controls.Add(this.lbIDUCoolLength);
            this.groupIndoors.Location = new System.Drawing.Point(0, 273);
            this.groupIndoors.Name = "groupIndoors";
            this.groupIndoors.Size = new System.Drawing.Size(588, 338);
            this.groupIndoors.TabIndex = 106;
            this.groupIndoors.TabStop = false;
            this.groupIndoors.Text = "Selected Indoor Unit";
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(281, 61);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(204, 13);
            this.label22.TabIndex = 99;
            this.label22.Text = "E = indoor heating nominal * Temperature\r\n\r\n";
            // 
            // label21
            // 
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(281, 35);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(204, 13);
            this.label21.TabIndex = 99;
            this.label21.Text = "E = indoor cooling nominal * Temperature\r\n\r\n";
            // 
            // textBox1
            // 
            this.textBox1.ForeColor = System.Drawing.Color.Black;
            this.textBox1.Location = new System.Drawing.Point(13, 617);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(564, 102);
            this.textBox1.TabIndex = 107;
            this.textBox1.Text = resources.GetString("textBox1.Text");
            // 
            // TfrmCorrectionFactors
            // 
            this.ClientSize = new System.Drawing.Size(588, 731);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.groupIndoors);
            this.Controls.Add(this.groupOutdoorUnits);
            this.Controls.Add(this.groupGeneral);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TfrmCorrectionFactors";
            this.Text = "Correction Factors";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TfrmCorrectionFactors_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupGeneral.ResumeLayout(false);
            this.groupGeneral.PerformLayout();
            this.groupOutdoorUnits.ResumeLayout(false);
            this.groupOutdoorUnits.PerformLayout();
            this.groupIndoors.ResumeLayout(false);
            this.groupIndoors.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lbIDUCoolTemp;
        private System.Windows.Forms.Label lbIDUHeatLength;
        private System.Windows.Forms.Label lbIDUHeatTemp;
        private System.Windows.Forms.Label lbIDUCoolLength;
        private System.Windows.Forms.Label lbAsteriskCool;
        private System.Windows.Forms.Label lbAsteriskHeat;
        private System.Windows.Forms.Label lbCoolRatio;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lbHeatRatio;
        private System.Windows.Forms.Label label13;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lbRealLengthToIDUTitle;
        private System.Windows.Forms.Label lbEquivalentLengthToIDUTitle;
        private System.Windows.Forms.Label lbEquivalentLengthToIDUValue;
        private System.Windows.Forms.Label lbRealLengthToIDUValue;
        private System.Windows.Forms.Label lbOUTotalCorrectedHeatingCapacityValue;
        private System.Windows.Forms.Label lbOUTotalCorrectedHeatingCapacityTitle;
        private System.Windows.Forms.Label lbOUTotalCorrectedCoolingCapacityValue;
        private System.Windows.Forms.Label lbOUTotalCorrectedCoolingCapacityTitle;
        private System.Windows.Forms.GroupBox groupGeneral;

        private System.Drawing.Font normalFont;
        private System.Drawing.Font strikeoutFont;
        private System.Windows.Forms.GroupBox groupOutdoorUnits;
        private System.Windows.Forms.Label lbCoolCOP2;
        private System.Windows.Forms.Label lbCoolCOP3;
        private System.Windows.Forms.Label lbCoolCOP4;
        private System.Windows.Forms.Label lbCoolCOP5;
        private System.Windows.Forms.Label lbCoolCOP1;
        private System.Windows.Forms.Label lbHeatCOP2;
        private System.Windows.Forms.Label lbHeatCOP3;
        private System.Windows.Forms.Label lbHeatCOP4;
        private System.Windows.Forms.Label lbHeatCOP5;
        private System.Windows.Forms.Label lbHeatCOP1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbAsteriskOUHeat;
        private System.Windows.Forms.Label lbAsteriskOUCool;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lbOUCoolTemp1;
        private System.Windows.Forms.Label lbHeatCoef;
        private System.Windows.Forms.Label lbOUCoolTemp5;
        private System.Windows.Forms.Label lbOUCoolTemp4;
        private System.Windows.Forms.Label lbOUCoolTemp3;
        private System.Windows.Forms.Label lbOUCoolTemp2;
        private System.Windows.Forms.Label lbCoolingCoef;
        private System.Windows.Forms.Label lbOUCoolLength;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.Label lbOUHeatTemp1;
        private System.Windows.Forms.Label lbFrost2;
        private System.Windows.Forms.Label lbOUHeatTemp5;
        private System.Windows.Forms.Label lbFrost3;
        private System.Windows.Forms.Label lbOUHeatTemp4;
        private System.Windows.Forms.Label lbFrost4;
        private System.Windows.Forms.Label lbOUHeatTemp3;
        private System.Windows.Forms.Label lbFrost5;
        private System.Windows.Forms.Label lbOUHeatTemp2;
        private System.Windows.Forms.Label lbFrost1;
        private System.Windows.Forms.Label lbOUHeatLength;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.GroupBox groupIndoors;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
    }
}
