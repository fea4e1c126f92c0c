using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using Vrf;
using Vrf.Dxf;
using Vrf.Persistence;
using LanriDor.Design;
using Button = System.Windows.Forms.Button;
using Control = System.Windows.Forms.Control;
using Label = System.Windows.Forms.Label;
using LinkLabel = System.Windows.Forms.LinkLabel;

namespace LanriDor
{
    public partial class TfrmIndoorDetails : Form
    {
        /// <summary>
        /// Builds the dialog's controls. BeginInit/SuspendLayout pairs bracket all property setup
        /// so editors apply settings once at EndInit; AhuTabPage and WheTabPage start hidden
        /// (PageVisible false) and must be shown elsewhere.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TfrmIndoorDetails));
            this.btnFloorManagement = new DevExpress.XtraEditors.SimpleButton();
            this.cboFloorList = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbFloorName = new DevExpress.XtraEditors.LabelControl();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.groupIDU = new System.Windows.Forms.GroupBox();
            this.lbFanSpeed = new DevExpress.XtraEditors.LabelControl();
            this.comboFanSpeed = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbIndoorUnitModel = new DevExpress.XtraEditors.LabelControl();
            this.cboModels = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbIndoorUnitType = new DevExpress.XtraEditors.LabelControl();
            this.cboType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupLocation = new System.Windows.Forms.GroupBox();
            this.lbUnitName = new DevExpress.XtraEditors.LabelControl();
            this.tbUnitName = new DevExpress.XtraEditors.TextEdit();
            this.btnRoomManagement = new DevExpress.XtraEditors.SimpleButton();
            this.cboRoomList = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbRoomName = new DevExpress.XtraEditors.LabelControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbIDUError = new System.Windows.Forms.Label();
            this.tbIndoorUnitNo = new DevExpress.XtraEditors.TextEdit();
            this.lbIndoorUnitNumber = new DevExpress.XtraEditors.LabelControl();
            this.groupElevation = new System.Windows.Forms.GroupBox();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lbElevationNote = new DevExpress.XtraEditors.LabelControl();
            this.lbIDUElevation = new DevExpress.XtraEditors.LabelControl();
            this.tbElevation = new DevExpress.XtraEditors.TextEdit();
            this.relativeElevationTextBox = new DevExpress.XtraEditors.TextEdit();
            this.relativeElevationLabel = new DevExpress.XtraEditors.LabelControl();
            this.groupRemote = new System.Windows.Forms.GroupBox();
            this.lbPanelSelection = new DevExpress.XtraEditors.LabelControl();
            this.comboPanelSelection = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboRemoteSensor = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboSubWirelessType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboMainWirelessType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboSubRemote = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboMainRemote = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbRemoteSensor = new DevExpress.XtraEditors.LabelControl();
            this.chkFsmInterfaceAdaptor = new DevExpress.XtraEditors.CheckEdit();
            this.chkSchedTimer = new DevExpress.XtraEditors.CheckEdit();
            this.comboSubModel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboZones = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbZones = new DevExpress.XtraEditors.LabelControl();
            this.lbWirelessType2 = new DevExpress.XtraEditors.LabelControl();
            this.comboMainModel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnSchedule = new DevExpress.XtraEditors.SimpleButton();
            this.lbWirelessType1 = new DevExpress.XtraEditors.LabelControl();
            this.lbSub = new DevExpress.XtraEditors.LabelControl();
            this.lbMain = new DevExpress.XtraEditors.LabelControl();
            this.chkT10 = new DevExpress.XtraEditors.CheckEdit();
            this.groupPipeLength = new System.Windows.Forms.GroupBox();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.lbPipeLength = new DevExpress.XtraEditors.LabelControl();
            this.tbPipeLength = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.gbUnitInfo = new System.Windows.Forms.GroupBox();
            this.lbNominalHeating = new DevExpress.XtraEditors.LabelControl();
            this.lbCorrectedHeating = new DevExpress.XtraEditors.LabelControl();
            this.lbCorrectedSensible = new DevExpress.XtraEditors.LabelControl();
            this.lbCorrectedCooling = new DevExpress.XtraEditors.LabelControl();
            this.lbUnitHorsepower = new DevExpress.XtraEditors.LabelControl();
            this.lbNominalCooling = new DevExpress.XtraEditors.LabelControl();
            this.lbNominalHeatingValue = new DevExpress.XtraEditors.LabelControl();
            this.lbNominalCoolingValue = new DevExpress.XtraEditors.LabelControl();
            this.lbHorsepower = new DevExpress.XtraEditors.LabelControl();
            this.lbCorrectedSensibleValue = new DevExpress.XtraEditors.LabelControl();
            this.lbCorrectedHeatingValue = new DevExpress.XtraEditors.LabelControl();
            this.lbCorrectedCoolingValue = new DevExpress.XtraEditors.LabelControl();
            this.lbDistributedSensibleValue = new DevExpress.XtraEditors.LabelControl();
            this.lbDistributedHeatingValue = new DevExpress.XtraEditors.LabelControl();
            this.lbDistributedCoolingValue = new DevExpress.XtraEditors.LabelControl();
            this.lbDistribHeatingLabel = new DevExpress.XtraEditors.LabelControl();
            this.lbDistribSensibleLabel = new DevExpress.XtraEditors.LabelControl();
            this.lbDistribCoolingLabel = new DevExpress.XtraEditors.LabelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.grpOffCoil = new System.Windows.Forms.GroupBox();
            this.tbOffCoil = new DevExpress.XtraEditors.TextEdit();
            this.lbOffCoil = new DevExpress.XtraEditors.LabelControl();
            this.chkOffCoil = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rdExtension = new System.Windows.Forms.RadioButton();
            this.rdInstallation = new System.Windows.Forms.RadioButton();
            this.toolIDUNumber = new System.Windows.Forms.ToolTip(this.components);
            this.chkExpansionValve = new DevExpress.XtraEditors.CheckEdit();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tabGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.checkEditRapValve = new DevExpress.XtraEditors.CheckEdit();
            this.AhuTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.lbTemperatureHeating = new DevExpress.XtraEditors.LabelControl();
            this.lbTemperatureCooling = new DevExpress.XtraEditors.LabelControl();
            this.pnWinterIndoor = new System.Windows.Forms.Panel();
            this.lbTemperature4 = new DevExpress.XtraEditors.LabelControl();
            this.lkbWinterOutdoorDb = new System.Windows.Forms.LinkLabel();
            this.lbTemperature5 = new DevExpress.XtraEditors.LabelControl();
            this.lbTemperature6 = new DevExpress.XtraEditors.LabelControl();
            this.lbWinterOutdoorWb = new DevExpress.XtraEditors.LabelControl();
            this.lkbWinterOutdoorWb = new System.Windows.Forms.LinkLabel();
            this.lbWinterIndoor = new DevExpress.XtraEditors.LabelControl();
            this.lkbWinterIndoorDb = new System.Windows.Forms.LinkLabel();
            this.lbSummerOutdoor = new DevExpress.XtraEditors.LabelControl();
            this.lbWinterIndoorDb = new DevExpress.XtraEditors.LabelControl();
            this.gbDimensionsOfAhuKit = new System.Windows.Forms.GroupBox();
            this.lblAhuLength = new DevExpress.XtraEditors.LabelControl();
            this.tbAhuLength = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblAhuWidth = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.tbAhuWitdth = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.lblAhuHeight = new DevExpress.XtraEditors.LabelControl();
            this.tbAhuHeight = new DevExpress.XtraEditors.TextEdit();
            this.pnSummerOutdoor = new System.Windows.Forms.Panel();
            this.lbTemperature2 = new DevExpress.XtraEditors.LabelControl();
            this.lbTemperature3 = new DevExpress.XtraEditors.LabelControl();
            this.lkbSummerIndoorWb = new System.Windows.Forms.LinkLabel();
            this.lbWinterOutdoor = new DevExpress.XtraEditors.LabelControl();
            this.lbSummerIndoorWb = new DevExpress.XtraEditors.LabelControl();
            this.lkbSummerOutdoorDB = new System.Windows.Forms.LinkLabel();
            this.lbTemperature1 = new DevExpress.XtraEditors.LabelControl();
            this.lkbSummerIndoorDb = new System.Windows.Forms.LinkLabel();
            this.lbSummerIndoor = new DevExpress.XtraEditors.LabelControl();
            this.lbSummerOutdoorDb = new DevExpress.XtraEditors.LabelControl();
            this.gbOtherParameters = new System.Windows.Forms.GroupBox();
            this.InsideVolumeOfHeatExchangerM3 = new DevExpress.XtraEditors.LabelControl();
            this.insideVolumeOfHeatExchangerTb = new DevExpress.XtraEditors.TextEdit();
            this.lbInsideVolumeOfHeatExchanger = new DevExpress.XtraEditors.LabelControl();
            this.insideDiameterTb = new DevExpress.XtraEditors.TextEdit();
            this.rdoUseRoomAirForAHU = new System.Windows.Forms.RadioButton();
            this.rdoUseFreshAirForAHU = new System.Windows.Forms.RadioButton();
            this.lblm3h = new DevExpress.XtraEditors.LabelControl();
            this.insideDiameter = new DevExpress.XtraEditors.LabelControl();
            this.AirVolumeOfAhuTb = new DevExpress.XtraEditors.TextEdit();
            this.insideMetricUnit = new DevExpress.XtraEditors.LabelControl();
            this.lbAirVolumeOfAhu = new DevExpress.XtraEditors.LabelControl();
            this.grpAhuElectricalParameter = new System.Windows.Forms.GroupBox();
            this.rdoUseDefaultParameters = new System.Windows.Forms.RadioButton();
            this.runningCurrent = new DevExpress.XtraEditors.LabelControl();
            this.runningCurrentTb = new DevExpress.XtraEditors.TextEdit();
            this.rdoUseCustomParameters = new System.Windows.Forms.RadioButton();
            this.wat = new DevExpress.XtraEditors.LabelControl();
            this.inputPower = new DevExpress.XtraEditors.LabelControl();
            this.am2 = new DevExpress.XtraEditors.LabelControl();
            this.inputPowerTb = new DevExpress.XtraEditors.TextEdit();
            this.am1 = new DevExpress.XtraEditors.LabelControl();
            this.fusedIsolator = new DevExpress.XtraEditors.LabelControl();
            this.fusedIsolatorTb = new DevExpress.XtraEditors.TextEdit();
            this.perUnitAhuGrbx = new System.Windows.Forms.GroupBox();
            this.ahuFrontAreaTb = new DevExpress.XtraEditors.TextEdit();
            this.lblAhuFrontArea = new DevExpress.XtraEditors.LabelControl();
            this.btnResetToDefault = new System.Windows.Forms.Button();
            this.lblAhuDisclaimer = new System.Windows.Forms.Label();
            this.btnShowHelp = new System.Windows.Forms.Button();
            this.areaMetricUnit = new DevExpress.XtraEditors.LabelControl();
            this.lengthMetricUnit = new DevExpress.XtraEditors.LabelControl();
            this.numberOfStepsTb = new DevExpress.XtraEditors.TextEdit();
            this.numberOfSteps = new DevExpress.XtraEditors.LabelControl();
            this.distanceBetweenTubeSheets = new DevExpress.XtraEditors.LabelControl();
            this.numberOfPathsTb = new DevExpress.XtraEditors.TextEdit();
            this.distanceBetweenTubeSheetsTb = new DevExpress.XtraEditors.TextEdit();
            this.numberOfRowsTb = new DevExpress.XtraEditors.TextEdit();
            this.numberOfPaths = new DevExpress.XtraEditors.LabelControl();
            this.numberOfRows = new DevExpress.XtraEditors.LabelControl();
            this.WheTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.perUnitWheGrbx = new System.Windows.Forms.GroupBox();
            this.heatingTempUnit = new DevExpress.XtraEditors.LabelControl();
            this.coolingTempUnit = new DevExpress.XtraEditors.LabelControl();
            this.cooling = new DevExpress.XtraEditors.LabelControl();
            this.heatingTb = new DevExpress.XtraEditors.TextEdit();
            this.heating = new DevExpress.XtraEditors.LabelControl();
            this.coolingTb = new DevExpress.XtraEditors.TextEdit();
            this.AirCurtainTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblAirCurtainInstallationConditionValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.cbInstallationCondition = new System.Windows.Forms.ComboBox();
            this.cbAirOutletTemperature = new System.Windows.Forms.ComboBox();
            this.lblInstallationCondition = new DevExpress.XtraEditors.LabelControl();
            this.lblAirOutletTemperature = new DevExpress.XtraEditors.LabelControl();
            this.IUsConditionsTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.gbUnitConditions = new System.Windows.Forms.GroupBox();
            this.rdUseIndoorTempoeratures = new System.Windows.Forms.RadioButton();
            this.rdUseSystemOrRoomTempoeratures = new System.Windows.Forms.RadioButton();
            this.txtCoolingDB = new DevExpress.XtraEditors.TextEdit();
            this.lblHeatingDBUnit = new DevExpress.XtraEditors.LabelControl();
            this.lbCoolingDB = new DevExpress.XtraEditors.LabelControl();
            this.lblCoolingRHUnit = new DevExpress.XtraEditors.LabelControl();
            this.lblCoolingDBUnit = new DevExpress.XtraEditors.LabelControl();
            this.txtCoolingRh = new DevExpress.XtraEditors.TextEdit();
            this.lbHeating = new DevExpress.XtraEditors.LabelControl();
            this.lbCooling = new DevExpress.XtraEditors.LabelControl();
            this.lbCoolingRH = new DevExpress.XtraEditors.LabelControl();
            this.txtHeatingDB = new DevExpress.XtraEditors.TextEdit();
            this.lbHeatingDB = new DevExpress.XtraEditors.LabelControl();
            this.btnApplyAndAddOther = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditFreshAirIntakeMode = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFloorList.Properties)).BeginInit();
            this.groupIDU.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboFanSpeed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboModels.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboType.Properties)).BeginInit();
            this.groupLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbUnitName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboRoomList.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbIndoorUnitNo.Properties)).BeginInit();
            this.groupElevation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbElevation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.relativeElevationTextBox.Properties)).BeginInit();
            this.groupRemote.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboPanelSelection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboRemoteSensor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSubWirelessType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboMainWirelessType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSubRemote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMainRemote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFsmInterfaceAdaptor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSchedTimer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSubModel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboZones.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboMainModel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkT10.Properties)).BeginInit();
            this.groupPipeLength.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbPipeLength.Properties)).BeginInit();
            this.gbUnitInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.grpOffCoil.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbOffCoil.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOffCoil.Properties)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkExpansionValve.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRapValve.Properties)).BeginInit();
            this.AhuTabPage.SuspendLayout();
            this.pnWinterIndoor.SuspendLayout();
            this.gbDimensionsOfAhuKit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbAhuLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAhuWitdth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAhuHeight.Properties)).BeginInit();
            this.pnSummerOutdoor.SuspendLayout();
            this.gbOtherParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.insideVolumeOfHeatExchangerTb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.insideDiameterTb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AirVolumeOfAhuTb.Properties)).BeginInit();
            this.grpAhuElectricalParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.runningCurrentTb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputPowerTb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fusedIsolatorTb.Properties)).BeginInit();
            this.perUnitAhuGrbx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ahuFrontAreaTb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberOfStepsTb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberOfPathsTb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.distanceBetweenTubeSheetsTb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberOfRowsTb.Properties)).BeginInit();
            this.WheTabPage.SuspendLayout();
            this.perUnitWheGrbx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.heatingTb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.coolingTb.Properties)).BeginInit();
            this.AirCurtainTabPage.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.IUsConditionsTabPage.SuspendLayout();
            this.gbUnitConditions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCoolingDB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCoolingRh.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeatingDB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFreshAirIntakeMode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFloorManagement
            // 
            this.btnFloorManagement.Location = new System.Drawing.Point(307, 74);
            this.btnFloorManagement.Name = "btnFloorManagement";
            this.btnFloorManagement.Size = new System.Drawing.Size(25, 22);
            this.btnFloorManagement.TabIndex = 7;
            this.btnFloorManagement.Text = "...";
            this.btnFloorManagement.Click += new System.EventHandler(this.btnFloorManagement_Click);
            // 
            // cboFloorList
            // 
            this.cboFloorList.Location = new System.Drawing.Point(109, 76);
            this.cboFloorList.Name = "cboFloorList";
            this.cboFloorList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboFloorList.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboFloorList.Size = new System.Drawing.Size(192, 20);
            this.cboFloorList.TabIndex = 6;
            this.cboFloorList.SelectedValueChanged += new System.EventHandler(this.FloorListOnSelectedValueChanged);
            // 
            // lbFloorName
            // 
            this.lbFloorName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbFloorName.Location = new System.Drawing.Point(10, 79);
            this.lbFloorName.Name = "lbFloorName";
            this.lbFloorName.Size = new System.Drawing.Size(93, 13);
            this.lbFloorName.TabIndex = 5;
            this.lbFloorName.Text = "#Floor Name:";
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ApplicationButtonKeyTip = "";
            this.ribbonControl1.ApplicationCaption = "Indoor Unit Settings";
            this.ribbonControl1.ApplicationIcon = ((System.Drawing.Bitmap)(resources.GetObject("ribbonControl1.ApplicationIcon")));
            this.ribbonControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ribbonControl1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonControl1.Size = new System.Drawing.Size(637, 0);
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(548, 623);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(461, 623);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 11;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // groupIDU
            // 
            this.groupIDU.Controls.Add(this.lbFanSpeed);
            this.groupIDU.Controls.Add(this.comboFanSpeed);
            this.groupIDU.Controls.Add(this.lbIndoorUnitModel);
            this.groupIDU.Controls.Add(this.cboModels);
            this.groupIDU.Controls.Add(this.lbIndoorUnitType);
            this.groupIDU.Controls.Add(this.cboType);
            this.groupIDU.Location = new System.Drawing.Point(7, 112);
            this.groupIDU.Name = "groupIDU";
            this.groupIDU.Size = new System.Drawing.Size(338, 127);
            this.groupIDU.TabIndex = 1;
            this.groupIDU.TabStop = false;
            this.groupIDU.Text = "Indoor Unit";
            // 
            // lbFanSpeed
            // 
            this.lbFanSpeed.AutoEllipsis = true;
            this.lbFanSpeed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbFanSpeed.Location = new System.Drawing.Point(219, 69);
            this.lbFanSpeed.Name = "lbFanSpeed";
            this.lbFanSpeed.Size = new System.Drawing.Size(111, 13);
            this.lbFanSpeed.TabIndex = 4;
            this.lbFanSpeed.Text = "Fan Speed";
            // 
            // comboFanSpeed
            // 
            this.comboFanSpeed.EditValue = "High";
            this.comboFanSpeed.Location = new System.Drawing.Point(219, 88);
            this.comboFanSpeed.Name = "comboFanSpeed";
            this.comboFanSpeed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboFanSpeed.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboFanSpeed.Size = new System.Drawing.Size(111, 20);
            this.comboFanSpeed.TabIndex = 5;
            this.comboFanSpeed.SelectedIndexChanged += new System.EventHandler(this.comboFanSpeed_SelectedIndexChanged);
            // 
            // lbIndoorUnitModel
            // 
            this.lbIndoorUnitModel.AutoEllipsis = true;
            this.lbIndoorUnitModel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbIndoorUnitModel.Location = new System.Drawing.Point(10, 69);
            this.lbIndoorUnitModel.Name = "lbIndoorUnitModel";
            this.lbIndoorUnitModel.Size = new System.Drawing.Size(198, 13);
            this.lbIndoorUnitModel.TabIndex = 2;
            this.lbIndoorUnitModel.Text = "#Indoor Unit Model";
            // 
            // cboModels
            // 
            this.cboModels.Location = new System.Drawing.Point(10, 88);
            this.cboModels.Name = "cboModels";
            this.cboModels.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboModels.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboModels.Size = new System.Drawing.Size(198, 20);
            this.cboModels.TabIndex = 3;
            this.cboModels.SelectedIndexChanged += new System.EventHandler(this.cboModels_SelectedIndexChanged);
            // 
            // lbIndoorUnitType
            // 
            this.lbIndoorUnitType.AutoEllipsis = true;
            this.lbIndoorUnitType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbIndoorUnitType.Location = new System.Drawing.Point(10, 20);
            this.lbIndoorUnitType.Name = "lbIndoorUnitType";
            this.lbIndoorUnitType.Size = new System.Drawing.Size(320, 13);
            this.lbIndoorUnitType.TabIndex = 0;
            this.lbIndoorUnitType.Text = "#Indoor Unit Type";
            // 
            // cboType
            // 
            this.cboType.Location = new System.Drawing.Point(10, 39);
            this.cboType.Name = "cboType";
            this.cboType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboType.Size = new System.Drawing.Size(320, 20);
            this.cboType.TabIndex = 1;
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
            // 
            // groupLocation
            // 
            this.groupLocation.Controls.Add(this.lbUnitName);
            this.groupLocation.Controls.Add(this.tbUnitName);
            this.groupLocation.Controls.Add(this.btnFloorManagement);
            this.groupLocation.Controls.Add(this.cboFloorList);
            this.groupLocation.Controls.Add(this.lbFloorName);
            this.groupLocation.Controls.Add(this.btnRoomManagement);
            this.groupLocation.Controls.Add(this.cboRoomList);
            this.groupLocation.Controls.Add(this.lbRoomName);
            this.groupLocation.Location = new System.Drawing.Point(7, 3);
            this.groupLocation.Name = "groupLocation";
            this.groupLocation.Size = new System.Drawing.Size(338, 107);
            this.groupLocation.TabIndex = 0;
            this.groupLocation.TabStop = false;
            this.groupLocation.Text = "Location";
            // 
            // lbUnitName
            // 
            this.lbUnitName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbUnitName.Location = new System.Drawing.Point(10, 19);
            this.lbUnitName.Name = "lbUnitName";
            this.lbUnitName.Size = new System.Drawing.Size(93, 13);
            this.lbUnitName.TabIndex = 0;
            this.lbUnitName.Text = "@Unit Name";
            // 
            // tbUnitName
            // 
            this.tbUnitName.Location = new System.Drawing.Point(109, 16);
            this.tbUnitName.Name = "tbUnitName";
            this.tbUnitName.Size = new System.Drawing.Size(192, 20);
            this.tbUnitName.TabIndex = 1;
            this.tbUnitName.Validating += new System.ComponentModel.CancelEventHandler(this.OnValidatingUnitName);
            // 
            // btnRoomManagement
            // 
            this.btnRoomManagement.Location = new System.Drawing.Point(307, 44);
            this.btnRoomManagement.Name = "btnRoomManagement";
            this.btnRoomManagement.Size = new System.Drawing.Size(25, 22);
            this.btnRoomManagement.TabIndex = 4;
            this.btnRoomManagement.Text = "...";
            this.btnRoomManagement.Click += new System.EventHandler(this.btnRoomManagement_Click);
            // 
            // cboRoomList
            // 
            this.cboRoomList.Location = new System.Drawing.Point(109, 46);
            this.cboRoomList.Name = "cboRoomList";
            this.cboRoomList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboRoomList.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboRoomList.Size = new System.Drawing.Size(192, 20);
            this.cboRoomList.TabIndex = 3;
            this.cboRoomList.SelectedIndexChanged += new System.EventHandler(this.cboRoomList_SelectedIndexChanged);
            this.cboRoomList.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.cboRoomList_DrawItem);
            // 
            // lbRoomName
            // 
            this.lbRoomName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbRoomName.Location = new System.Drawing.Point(10, 49);
            this.lbRoomName.Name = "lbRoomName";
            this.lbRoomName.Size = new System.Drawing.Size(93, 13);
            this.lbRoomName.TabIndex = 2;
            this.lbRoomName.Text = "#Room Name:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbIDUError);
            this.groupBox1.Controls.Add(this.tbIndoorUnitNo);
            this.groupBox1.Controls.Add(this.lbIndoorUnitNumber);
            this.groupBox1.Location = new System.Drawing.Point(355, 241);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(270, 51);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Identity";
            // 
            // lbIDUError
            // 
            this.lbIDUError.AutoSize = true;
            this.lbIDUError.ForeColor = System.Drawing.Color.Red;
            this.lbIDUError.Location = new System.Drawing.Point(13, 40);
            this.lbIDUError.Name = "lbIDUError";
            this.lbIDUError.Size = new System.Drawing.Size(0, 13);
            this.lbIDUError.TabIndex = 13;
            this.lbIDUError.Visible = false;
            // 
            // tbIndoorUnitNo
            // 
            this.tbIndoorUnitNo.Location = new System.Drawing.Point(151, 19);
            this.tbIndoorUnitNo.Name = "tbIndoorUnitNo";
            this.tbIndoorUnitNo.Size = new System.Drawing.Size(38, 20);
            this.tbIndoorUnitNo.TabIndex = 1;
            this.tbIndoorUnitNo.Validating += new System.ComponentModel.CancelEventHandler(this.tbIndoorUnitNo_Validating);
            // 
            // lbIndoorUnitNumber
            // 
            this.lbIndoorUnitNumber.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbIndoorUnitNumber.Location = new System.Drawing.Point(12, 22);
            this.lbIndoorUnitNumber.Name = "lbIndoorUnitNumber";
            this.lbIndoorUnitNumber.Size = new System.Drawing.Size(130, 13);
            this.lbIndoorUnitNumber.TabIndex = 0;
            this.lbIndoorUnitNumber.Text = "#Indoor Unit Number:";
            // 
            // groupElevation
            // 
            this.groupElevation.Controls.Add(this.labelControl3);
            this.groupElevation.Controls.Add(this.labelControl1);
            this.groupElevation.Controls.Add(this.lbElevationNote);
            this.groupElevation.Controls.Add(this.lbIDUElevation);
            this.groupElevation.Controls.Add(this.tbElevation);
            this.groupElevation.Controls.Add(this.relativeElevationTextBox);
            this.groupElevation.Controls.Add(this.relativeElevationLabel);
            this.groupElevation.Location = new System.Drawing.Point(355, 343);
            this.groupElevation.Name = "groupElevation";
            this.groupElevation.Size = new System.Drawing.Size(270, 77);
            this.groupElevation.TabIndex = 7;
            this.groupElevation.TabStop = false;
            // 
            // labelControl3
            // 
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl3.Location = new System.Drawing.Point(208, 46);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(24, 17);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "m";
            // 
            // labelControl1
            // 
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(208, 20);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(24, 17);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "m";
            // 
            // lbElevationNote
            // 
            this.lbElevationNote.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbElevationNote.Location = new System.Drawing.Point(12, 48);
            this.lbElevationNote.Name = "lbElevationNote";
            this.lbElevationNote.Size = new System.Drawing.Size(245, 13);
            this.lbElevationNote.TabIndex = 3;
            this.lbElevationNote.Text = "(Note : negative values signify BELOW)";
            this.lbElevationNote.Visible = false;
            // 
            // lbIDUElevation
            // 
            this.lbIDUElevation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbIDUElevation.Location = new System.Drawing.Point(13, 22);
            this.lbIDUElevation.Name = "lbIDUElevation";
            this.lbIDUElevation.Size = new System.Drawing.Size(126, 13);
            this.lbIDUElevation.TabIndex = 0;
            this.lbIDUElevation.Text = "Elevation";
            // 
            // tbElevation
            // 
            this.tbElevation.Location = new System.Drawing.Point(151, 19);
            this.tbElevation.Name = "tbElevation";
            this.tbElevation.Size = new System.Drawing.Size(50, 20);
            this.tbElevation.TabIndex = 1;
            this.tbElevation.TextChanged += new System.EventHandler(this.ElevationTextBoxOnTextChanged);
            // 
            // relativeElevationTextBox
            // 
            this.relativeElevationTextBox.Location = new System.Drawing.Point(151, 45);
            this.relativeElevationTextBox.Name = "relativeElevationTextBox";
            this.relativeElevationTextBox.Size = new System.Drawing.Size(50, 20);
            this.relativeElevationTextBox.TabIndex = 4;
            this.relativeElevationTextBox.TextChanged += new System.EventHandler(this.RelativeElevationTextBoxOnTextChanged);
            // 
            // relativeElevationLabel
            // 
            this.relativeElevationLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.relativeElevationLabel.Location = new System.Drawing.Point(13, 48);
            this.relativeElevationLabel.Name = "relativeElevationLabel";
            this.relativeElevationLabel.Size = new System.Drawing.Size(126, 13);
            this.relativeElevationLabel.TabIndex = 3;
            this.relativeElevationLabel.Text = "Relative Elevation";
            // 
            // groupRemote
            // 
            this.groupRemote.Controls.Add(this.lbPanelSelection);
            this.groupRemote.Controls.Add(this.comboPanelSelection);
            this.groupRemote.Controls.Add(this.comboRemoteSensor);
            this.groupRemote.Controls.Add(this.comboSubWirelessType);
            this.groupRemote.Controls.Add(this.comboMainWirelessType);
            this.groupRemote.Controls.Add(this.cboSubRemote);
            this.groupRemote.Controls.Add(this.cboMainRemote);
            this.groupRemote.Controls.Add(this.lbRemoteSensor);
            this.groupRemote.Controls.Add(this.chkFsmInterfaceAdaptor);
            this.groupRemote.Controls.Add(this.chkSchedTimer);
            this.groupRemote.Controls.Add(this.comboSubModel);
            this.groupRemote.Controls.Add(this.cboZones);
            this.groupRemote.Controls.Add(this.lbZones);
            this.groupRemote.Controls.Add(this.lbWirelessType2);
            this.groupRemote.Controls.Add(this.comboMainModel);
            this.groupRemote.Controls.Add(this.btnSchedule);
            this.groupRemote.Controls.Add(this.lbWirelessType1);
            this.groupRemote.Controls.Add(this.lbSub);
            this.groupRemote.Controls.Add(this.lbMain);
            this.groupRemote.Controls.Add(this.chkT10);
            this.groupRemote.Location = new System.Drawing.Point(7, 241);
            this.groupRemote.Name = "groupRemote";
            this.groupRemote.Size = new System.Drawing.Size(338, 202);
            this.groupRemote.TabIndex = 2;
            this.groupRemote.TabStop = false;
            this.groupRemote.Text = "Controls";
            // 
            // lbPanelSelection
            // 
            this.lbPanelSelection.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbPanelSelection.Location = new System.Drawing.Point(10, 158);
            this.lbPanelSelection.Name = "lbPanelSelection";
            this.lbPanelSelection.Size = new System.Drawing.Size(116, 13);
            this.lbPanelSelection.TabIndex = 12;
            this.lbPanelSelection.Text = "#Panel";
            // 
            // comboPanelSelection
            // 
            this.comboPanelSelection.Location = new System.Drawing.Point(132, 155);
            this.comboPanelSelection.Name = "comboPanelSelection";
            this.comboPanelSelection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboPanelSelection.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboPanelSelection.Size = new System.Drawing.Size(198, 20);
            this.comboPanelSelection.TabIndex = 11;
            // 
            // comboRemoteSensor
            // 
            this.comboRemoteSensor.Location = new System.Drawing.Point(132, 129);
            this.comboRemoteSensor.Name = "comboRemoteSensor";
            this.comboRemoteSensor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboRemoteSensor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboRemoteSensor.Size = new System.Drawing.Size(198, 20);
            this.comboRemoteSensor.TabIndex = 5;
            this.comboRemoteSensor.SelectedIndexChanged += new System.EventHandler(this.comboRemoteSensor_SelectedIndexChanged);
            // 
            // comboSubWirelessType
            // 
            this.comboSubWirelessType.Location = new System.Drawing.Point(132, 103);
            this.comboSubWirelessType.Name = "comboSubWirelessType";
            this.comboSubWirelessType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboSubWirelessType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboSubWirelessType.Size = new System.Drawing.Size(198, 20);
            this.comboSubWirelessType.TabIndex = 4;
            this.comboSubWirelessType.SelectedIndexChanged += new System.EventHandler(this.OnComboSubWirelessTypeIndexChanged);
            // 
            // comboMainWirelessType
            // 
            this.comboMainWirelessType.Location = new System.Drawing.Point(132, 47);
            this.comboMainWirelessType.Name = "comboMainWirelessType";
            this.comboMainWirelessType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboMainWirelessType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboMainWirelessType.Size = new System.Drawing.Size(198, 20);
            this.comboMainWirelessType.TabIndex = 2;
            this.comboMainWirelessType.SelectedIndexChanged += new System.EventHandler(this.OnComboMainWirelessTypeIndexChanged);
            // 
            // cboSubRemote
            // 
            this.cboSubRemote.Location = new System.Drawing.Point(132, 77);
            this.cboSubRemote.Name = "cboSubRemote";
            this.cboSubRemote.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboSubRemote.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboSubRemote.Size = new System.Drawing.Size(198, 20);
            this.cboSubRemote.TabIndex = 3;
            this.cboSubRemote.SelectedIndexChanged += new System.EventHandler(this.OnComboboxSubControllerIndexChanged);
            // 
            // cboMainRemote
            // 
            this.cboMainRemote.Location = new System.Drawing.Point(132, 20);
            this.cboMainRemote.Name = "cboMainRemote";
            this.cboMainRemote.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboMainRemote.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboMainRemote.Size = new System.Drawing.Size(198, 20);
            this.cboMainRemote.TabIndex = 1;
            this.cboMainRemote.SelectedIndexChanged += new System.EventHandler(this.OnComboboxMainControllerIndexChanged);
            // 
            // lbRemoteSensor
            // 
            this.lbRemoteSensor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbRemoteSensor.Location = new System.Drawing.Point(10, 132);
            this.lbRemoteSensor.Name = "lbRemoteSensor";
            this.lbRemoteSensor.Size = new System.Drawing.Size(116, 13);
            this.lbRemoteSensor.TabIndex = 0;
            this.lbRemoteSensor.Text = "XSensor Model";
            // 
            // chkFsmInterfaceAdaptor
            // 
            this.chkFsmInterfaceAdaptor.Location = new System.Drawing.Point(170, 179);
            this.chkFsmInterfaceAdaptor.Name = "chkFsmInterfaceAdaptor";
            this.chkFsmInterfaceAdaptor.Size = new System.Drawing.Size(160, 19);
            this.chkFsmInterfaceAdaptor.TabIndex = 7;
            this.chkFsmInterfaceAdaptor.Visible = false;
            // 
            // chkSchedTimer
            // 
            this.chkSchedTimer.Enabled = false;
            this.chkSchedTimer.Location = new System.Drawing.Point(107, 186);
            this.chkSchedTimer.Name = "chkSchedTimer";
            this.chkSchedTimer.Size = new System.Drawing.Size(156, 19);
            this.chkSchedTimer.TabIndex = 10;
            this.chkSchedTimer.TabStop = false;
            this.chkSchedTimer.Visible = false;
            // 
            // comboSubModel
            // 
            this.comboSubModel.Location = new System.Drawing.Point(132, 103);
            this.comboSubModel.Name = "comboSubModel";
            this.comboSubModel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboSubModel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboSubModel.Size = new System.Drawing.Size(198, 20);
            this.comboSubModel.TabIndex = 4;
            this.comboSubModel.SelectedIndexChanged += new System.EventHandler(this.OnComboSubModelIndexChanged);
            // 
            // cboZones
            // 
            this.cboZones.Location = new System.Drawing.Point(38, 189);
            this.cboZones.Name = "cboZones";
            this.cboZones.Size = new System.Drawing.Size(41, 20);
            this.cboZones.TabIndex = 8;
            this.cboZones.TabStop = false;
            this.cboZones.Visible = false;
            // 
            // lbZones
            // 
            this.lbZones.Location = new System.Drawing.Point(21, 192);
            this.lbZones.Name = "lbZones";
            this.lbZones.Size = new System.Drawing.Size(29, 13);
            this.lbZones.TabIndex = 10;
            this.lbZones.Text = "Zones";
            this.lbZones.Visible = false;
            // 
            // lbWirelessType2
            // 
            this.lbWirelessType2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbWirelessType2.Location = new System.Drawing.Point(10, 106);
            this.lbWirelessType2.Name = "lbWirelessType2";
            this.lbWirelessType2.Size = new System.Drawing.Size(116, 13);
            this.lbWirelessType2.TabIndex = 0;
            this.lbWirelessType2.Text = "XWireless Remote Type";
            // 
            // comboMainModel
            // 
            this.comboMainModel.Location = new System.Drawing.Point(132, 47);
            this.comboMainModel.Name = "comboMainModel";
            this.comboMainModel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboMainModel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboMainModel.Size = new System.Drawing.Size(198, 20);
            this.comboMainModel.TabIndex = 2;
            this.comboMainModel.SelectedIndexChanged += new System.EventHandler(this.OnComboMainModelIndexChanged);
            // 
            // btnSchedule
            // 
            this.btnSchedule.Location = new System.Drawing.Point(77, 187);
            this.btnSchedule.Name = "btnSchedule";
            this.btnSchedule.Size = new System.Drawing.Size(24, 22);
            this.btnSchedule.TabIndex = 9;
            this.btnSchedule.TabStop = false;
            this.btnSchedule.Text = "Schedule Details";
            this.btnSchedule.Visible = false;
            this.btnSchedule.Click += new System.EventHandler(this.btnSchedule_Click);
            // 
            // lbWirelessType1
            // 
            this.lbWirelessType1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbWirelessType1.Location = new System.Drawing.Point(10, 50);
            this.lbWirelessType1.Name = "lbWirelessType1";
            this.lbWirelessType1.Size = new System.Drawing.Size(116, 13);
            this.lbWirelessType1.TabIndex = 0;
            this.lbWirelessType1.Text = "XWireless Remote Type";
            // 
            // lbSub
            // 
            this.lbSub.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbSub.Location = new System.Drawing.Point(10, 80);
            this.lbSub.Name = "lbSub";
            this.lbSub.Size = new System.Drawing.Size(116, 13);
            this.lbSub.TabIndex = 0;
            this.lbSub.Text = "Sub Remote Controller";
            // 
            // lbMain
            // 
            this.lbMain.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbMain.Location = new System.Drawing.Point(10, 23);
            this.lbMain.Name = "lbMain";
            this.lbMain.Size = new System.Drawing.Size(116, 13);
            this.lbMain.TabIndex = 0;
            this.lbMain.Text = "Main Remote Controller";
            // 
            // chkT10
            // 
            this.chkT10.Location = new System.Drawing.Point(8, 179);
            this.chkT10.Name = "chkT10";
            this.chkT10.Properties.Caption = "T10";
            this.chkT10.Size = new System.Drawing.Size(200, 19);
            this.chkT10.TabIndex = 6;
            // 
            // groupPipeLength
            // 
            this.groupPipeLength.Controls.Add(this.labelControl6);
            this.groupPipeLength.Controls.Add(this.lbPipeLength);
            this.groupPipeLength.Controls.Add(this.tbPipeLength);
            this.groupPipeLength.Controls.Add(this.simpleButton1);
            this.groupPipeLength.Location = new System.Drawing.Point(355, 422);
            this.groupPipeLength.Name = "groupPipeLength";
            this.groupPipeLength.Size = new System.Drawing.Size(270, 54);
            this.groupPipeLength.TabIndex = 8;
            this.groupPipeLength.TabStop = false;
            // 
            // labelControl6
            // 
            this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl6.Location = new System.Drawing.Point(207, 22);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(24, 17);
            this.labelControl6.TabIndex = 2;
            this.labelControl6.Text = "m";
            // 
            // lbPipeLength
            // 
            this.lbPipeLength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbPipeLength.Location = new System.Drawing.Point(12, 24);
            this.lbPipeLength.Name = "lbPipeLength";
            this.lbPipeLength.Size = new System.Drawing.Size(133, 13);
            this.lbPipeLength.TabIndex = 0;
            this.lbPipeLength.Text = "Pipe Length";
            // 
            // tbPipeLength
            // 
            this.tbPipeLength.Enabled = false;
            this.tbPipeLength.Location = new System.Drawing.Point(151, 22);
            this.tbPipeLength.Name = "tbPipeLength";
            this.tbPipeLength.Size = new System.Drawing.Size(50, 20);
            this.tbPipeLength.TabIndex = 1;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(207, 18);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(190, 24);
            this.simpleButton1.TabIndex = 3;
            this.simpleButton1.Text = "Export Branch->Branch Tables";
            this.simpleButton1.Visible = false;
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // gbUnitInfo
            // 
            this.gbUnitInfo.Controls.Add(this.lbNominalHeating);
            this.gbUnitInfo.Controls.Add(this.lbCorrectedHeating);
            this.gbUnitInfo.Controls.Add(this.lbCorrectedSensible);
            this.gbUnitInfo.Controls.Add(this.lbCorrectedCooling);
            this.gbUnitInfo.Controls.Add(this.lbUnitHorsepower);
            this.gbUnitInfo.Controls.Add(this.lbNominalCooling);
            this.gbUnitInfo.Controls.Add(this.lbNominalHeatingValue);
            this.gbUnitInfo.Controls.Add(this.lbNominalCoolingValue);
            this.gbUnitInfo.Controls.Add(this.lbHorsepower);
            this.gbUnitInfo.Controls.Add(this.lbCorrectedSensibleValue);
            this.gbUnitInfo.Controls.Add(this.lbCorrectedHeatingValue);
            this.gbUnitInfo.Controls.Add(this.lbCorrectedCoolingValue);
            this.gbUnitInfo.Controls.Add(this.lbDistributedSensibleValue);
            this.gbUnitInfo.Controls.Add(this.lbDistributedHeatingValue);
            this.gbUnitInfo.Controls.Add(this.lbDistributedCoolingValue);
            this.gbUnitInfo.Controls.Add(this.lbDistribHeatingLabel);
            this.gbUnitInfo.Controls.Add(this.lbDistribSensibleLabel);
            this.gbUnitInfo.Controls.Add(this.lbDistribCoolingLabel);
            this.gbUnitInfo.Controls.Add(this.panelControl3);
            this.gbUnitInfo.Controls.Add(this.panelControl4);
            this.gbUnitInfo.Location = new System.Drawing.Point(355, 3);
            this.gbUnitInfo.Name = "gbUnitInfo";
            this.gbUnitInfo.Size = new System.Drawing.Size(270, 236);
            this.gbUnitInfo.TabIndex = 4;
            this.gbUnitInfo.TabStop = false;
            this.gbUnitInfo.Text = "#Unit Information";
            // 
            // lbNominalHeating
            // 
            this.lbNominalHeating.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbNominalHeating.Location = new System.Drawing.Point(12, 53);
            this.lbNominalHeating.Name = "lbNominalHeating";
            this.lbNominalHeating.Size = new System.Drawing.Size(130, 13);
            this.lbNominalHeating.TabIndex = 3;
            this.lbNominalHeating.Text = "#Capacity";
            // 
            // lbCorrectedHeating
            // 
            this.lbCorrectedHeating.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbCorrectedHeating.Location = new System.Drawing.Point(12, 127);
            this.lbCorrectedHeating.Name = "lbCorrectedHeating";
            this.lbCorrectedHeating.Size = new System.Drawing.Size(132, 13);
            this.lbCorrectedHeating.TabIndex = 9;
            this.lbCorrectedHeating.Text = "#Corrected Heating";
            // 
            // lbCorrectedSensible
            // 
            this.lbCorrectedSensible.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbCorrectedSensible.Location = new System.Drawing.Point(12, 111);
            this.lbCorrectedSensible.Name = "lbCorrectedSensible";
            this.lbCorrectedSensible.Size = new System.Drawing.Size(132, 13);
            this.lbCorrectedSensible.TabIndex = 7;
            this.lbCorrectedSensible.Text = "#Corrected Sensible";
            // 
            // lbCorrectedCooling
            // 
            this.lbCorrectedCooling.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbCorrectedCooling.Location = new System.Drawing.Point(12, 95);
            this.lbCorrectedCooling.Name = "lbCorrectedCooling";
            this.lbCorrectedCooling.Size = new System.Drawing.Size(132, 13);
            this.lbCorrectedCooling.TabIndex = 5;
            this.lbCorrectedCooling.Text = "#Corrected Cooling";
            // 
            // lbUnitHorsepower
            // 
            this.lbUnitHorsepower.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbUnitHorsepower.Location = new System.Drawing.Point(12, 21);
            this.lbUnitHorsepower.Name = "lbUnitHorsepower";
            this.lbUnitHorsepower.Size = new System.Drawing.Size(130, 13);
            this.lbUnitHorsepower.TabIndex = 0;
            this.lbUnitHorsepower.Text = "#Horsepower";
            // 
            // lbNominalCooling
            // 
            this.lbNominalCooling.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbNominalCooling.Location = new System.Drawing.Point(12, 37);
            this.lbNominalCooling.Name = "lbNominalCooling";
            this.lbNominalCooling.Size = new System.Drawing.Size(130, 13);
            this.lbNominalCooling.TabIndex = 2;
            this.lbNominalCooling.Text = "#Capacity";
            // 
            // lbNominalHeatingValue
            // 
            this.lbNominalHeatingValue.Location = new System.Drawing.Point(151, 53);
            this.lbNominalHeatingValue.Name = "lbNominalHeatingValue";
            this.lbNominalHeatingValue.Size = new System.Drawing.Size(63, 13);
            this.lbNominalHeatingValue.TabIndex = 4;
            this.lbNominalHeatingValue.Text = "labelControl5";
            // 
            // lbNominalCoolingValue
            // 
            this.lbNominalCoolingValue.Location = new System.Drawing.Point(151, 37);
            this.lbNominalCoolingValue.Name = "lbNominalCoolingValue";
            this.lbNominalCoolingValue.Size = new System.Drawing.Size(50, 13);
            this.lbNominalCoolingValue.TabIndex = 0;
            this.lbNominalCoolingValue.Text = "lbCapacity";
            // 
            // lbHorsepower
            // 
            this.lbHorsepower.Location = new System.Drawing.Point(151, 21);
            this.lbHorsepower.Name = "lbHorsepower";
            this.lbHorsepower.Size = new System.Drawing.Size(66, 13);
            this.lbHorsepower.TabIndex = 1;
            this.lbHorsepower.Text = "lbHorsePower";
            // 
            // lbCorrectedSensibleValue
            // 
            this.lbCorrectedSensibleValue.Location = new System.Drawing.Point(151, 111);
            this.lbCorrectedSensibleValue.Name = "lbCorrectedSensibleValue";
            this.lbCorrectedSensibleValue.Size = new System.Drawing.Size(5, 13);
            this.lbCorrectedSensibleValue.TabIndex = 8;
            this.lbCorrectedSensibleValue.Text = "?";
            // 
            // lbCorrectedHeatingValue
            // 
            this.lbCorrectedHeatingValue.Location = new System.Drawing.Point(151, 127);
            this.lbCorrectedHeatingValue.Name = "lbCorrectedHeatingValue";
            this.lbCorrectedHeatingValue.Size = new System.Drawing.Size(63, 13);
            this.lbCorrectedHeatingValue.TabIndex = 10;
            this.lbCorrectedHeatingValue.Text = "labelControl5";
            // 
            // lbCorrectedCoolingValue
            // 
            this.lbCorrectedCoolingValue.Location = new System.Drawing.Point(151, 95);
            this.lbCorrectedCoolingValue.Name = "lbCorrectedCoolingValue";
            this.lbCorrectedCoolingValue.Size = new System.Drawing.Size(63, 13);
            this.lbCorrectedCoolingValue.TabIndex = 6;
            this.lbCorrectedCoolingValue.Text = "labelControl5";
            // 
            // lbDistributedSensibleValue
            // 
            this.lbDistributedSensibleValue.Location = new System.Drawing.Point(151, 184);
            this.lbDistributedSensibleValue.Name = "lbDistributedSensibleValue";
            this.lbDistributedSensibleValue.Size = new System.Drawing.Size(63, 13);
            this.lbDistributedSensibleValue.TabIndex = 14;
            this.lbDistributedSensibleValue.Text = "labelControl5";
            // 
            // lbDistributedHeatingValue
            // 
            this.lbDistributedHeatingValue.Location = new System.Drawing.Point(151, 200);
            this.lbDistributedHeatingValue.Name = "lbDistributedHeatingValue";
            this.lbDistributedHeatingValue.Size = new System.Drawing.Size(63, 13);
            this.lbDistributedHeatingValue.TabIndex = 16;
            this.lbDistributedHeatingValue.Text = "labelControl5";
            // 
            // lbDistributedCoolingValue
            // 
            this.lbDistributedCoolingValue.Location = new System.Drawing.Point(151, 168);
            this.lbDistributedCoolingValue.Name = "lbDistributedCoolingValue";
            this.lbDistributedCoolingValue.Size = new System.Drawing.Size(63, 13);
            this.lbDistributedCoolingValue.TabIndex = 12;
            this.lbDistributedCoolingValue.Text = "labelControl5";
            // 
            // lbDistribHeatingLabel
            // 
            this.lbDistribHeatingLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbDistribHeatingLabel.Location = new System.Drawing.Point(13, 200);
            this.lbDistribHeatingLabel.Name = "lbDistribHeatingLabel";
            this.lbDistribHeatingLabel.Size = new System.Drawing.Size(132, 13);
            this.lbDistribHeatingLabel.TabIndex = 15;
            this.lbDistribHeatingLabel.Text = "Distributed Heating";
            // 
            // lbDistribSensibleLabel
            // 
            this.lbDistribSensibleLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbDistribSensibleLabel.Location = new System.Drawing.Point(13, 184);
            this.lbDistribSensibleLabel.Name = "lbDistribSensibleLabel";
            this.lbDistribSensibleLabel.Size = new System.Drawing.Size(132, 13);
            this.lbDistribSensibleLabel.TabIndex = 13;
            this.lbDistribSensibleLabel.Text = "Distributed Sensible";
            // 
            // lbDistribCoolingLabel
            // 
            this.lbDistribCoolingLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbDistribCoolingLabel.Location = new System.Drawing.Point(12, 168);
            this.lbDistribCoolingLabel.Name = "lbDistribCoolingLabel";
            this.lbDistribCoolingLabel.Size = new System.Drawing.Size(132, 13);
            this.lbDistribCoolingLabel.TabIndex = 11;
            this.lbDistribCoolingLabel.Text = "Distributed Cooling";
            // 
            // panelControl3
            // 
            this.panelControl3.Location = new System.Drawing.Point(12, 156);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(256, 2);
            this.panelControl3.TabIndex = 0;
            // 
            // panelControl4
            // 
            this.panelControl4.Location = new System.Drawing.Point(12, 82);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(256, 2);
            this.panelControl4.TabIndex = 0;
            // 
            // grpOffCoil
            // 
            this.grpOffCoil.Controls.Add(this.tbOffCoil);
            this.grpOffCoil.Controls.Add(this.lbOffCoil);
            this.grpOffCoil.Controls.Add(this.chkOffCoil);
            this.grpOffCoil.Location = new System.Drawing.Point(7, 452);
            this.grpOffCoil.Name = "grpOffCoil";
            this.grpOffCoil.Size = new System.Drawing.Size(338, 54);
            this.grpOffCoil.TabIndex = 3;
            this.grpOffCoil.TabStop = false;
            this.grpOffCoil.Text = "Off Coil Temperature Control (VRF UR models)";
            // 
            // tbOffCoil
            // 
            this.tbOffCoil.Location = new System.Drawing.Point(284, 21);
            this.tbOffCoil.Name = "tbOffCoil";
            this.tbOffCoil.Size = new System.Drawing.Size(38, 20);
            this.tbOffCoil.TabIndex = 2;
            this.tbOffCoil.Validating += new System.ComponentModel.CancelEventHandler(this.tbOffCoil_Validating);
            // 
            // lbOffCoil
            // 
            this.lbOffCoil.AutoEllipsis = true;
            this.lbOffCoil.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbOffCoil.Location = new System.Drawing.Point(88, 24);
            this.lbOffCoil.Name = "lbOffCoil";
            this.lbOffCoil.Size = new System.Drawing.Size(193, 13);
            this.lbOffCoil.TabIndex = 1;
            this.lbOffCoil.Text = "Off Coil Temperature (7°C - 22°C)";
            // 
            // chkOffCoil
            // 
            this.chkOffCoil.Location = new System.Drawing.Point(8, 21);
            this.chkOffCoil.Name = "chkOffCoil";
            this.chkOffCoil.Size = new System.Drawing.Size(71, 19);
            this.chkOffCoil.TabIndex = 0;
            this.chkOffCoil.CheckedChanged += new System.EventHandler(this.chkOffCoil_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rdExtension);
            this.groupBox3.Controls.Add(this.rdInstallation);
            this.groupBox3.Location = new System.Drawing.Point(355, 294);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(270, 47);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            // 
            // rdExtension
            // 
            this.rdExtension.AutoEllipsis = true;
            this.rdExtension.Location = new System.Drawing.Point(151, 16);
            this.rdExtension.Name = "rdExtension";
            this.rdExtension.Size = new System.Drawing.Size(112, 17);
            this.rdExtension.TabIndex = 1;
            this.rdExtension.TabStop = true;
            this.rdExtension.Text = "Extension";
            this.rdExtension.UseVisualStyleBackColor = true;
            // 
            // rdInstallation
            // 
            this.rdInstallation.AutoEllipsis = true;
            this.rdInstallation.Location = new System.Drawing.Point(12, 16);
            this.rdInstallation.Name = "rdInstallation";
            this.rdInstallation.Size = new System.Drawing.Size(130, 17);
            this.rdInstallation.TabIndex = 0;
            this.rdInstallation.TabStop = true;
            this.rdInstallation.Text = "Installation";
            this.rdInstallation.UseVisualStyleBackColor = true;
            // 
            // toolIDUNumber
            // 
            this.toolIDUNumber.AutoPopDelay = 5000;
            this.toolIDUNumber.InitialDelay = 1;
            this.toolIDUNumber.IsBalloon = true;
            this.toolIDUNumber.ReshowDelay = 100;
            this.toolIDUNumber.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            this.toolIDUNumber.UseAnimation = false;
            this.toolIDUNumber.UseFading = false;
            // 
            // chkExpansionValve
            // 
            this.chkExpansionValve.Location = new System.Drawing.Point(14, 512);
            this.chkExpansionValve.Name = "chkExpansionValve";
            this.chkExpansionValve.Properties.Caption = "Expansion Valve";
            this.chkExpansionValve.Size = new System.Drawing.Size(325, 19);
            this.chkExpansionValve.TabIndex = 9;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Bottom;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 1);
            this.xtraTabControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.xtraTabControl1.LookAndFeel.UseWindowsXPTheme = true;
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.tabGeneral;
            this.xtraTabControl1.Size = new System.Drawing.Size(640, 616);
            this.xtraTabControl1.TabIndex = 14;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabGeneral,
            this.AhuTabPage,
            this.WheTabPage,
            this.AirCurtainTabPage,
            this.IUsConditionsTabPage});
            this.xtraTabControl1.Text = "xtraTabControl1";
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            this.xtraTabControl1.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.OnSelectedPageChanging);
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.checkEditFreshAirIntakeMode);
            this.tabGeneral.Controls.Add(this.checkEditRapValve);
            this.tabGeneral.Controls.Add(this.chkExpansionValve);
            this.tabGeneral.Controls.Add(this.groupLocation);
            this.tabGeneral.Controls.Add(this.groupIDU);
            this.tabGeneral.Controls.Add(this.groupBox3);
            this.tabGeneral.Controls.Add(this.groupBox1);
            this.tabGeneral.Controls.Add(this.grpOffCoil);
            this.tabGeneral.Controls.Add(this.groupRemote);
            this.tabGeneral.Controls.Add(this.groupElevation);
            this.tabGeneral.Controls.Add(this.gbUnitInfo);
            this.tabGeneral.Controls.Add(this.groupPipeLength);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Size = new System.Drawing.Size(632, 588);
            this.tabGeneral.Text = "General";
            // 
            // checkEditRapValve
            // 
            this.checkEditRapValve.Enabled = false;
            this.checkEditRapValve.Location = new System.Drawing.Point(14, 537);
            this.checkEditRapValve.Name = "checkEditRapValve";
            this.checkEditRapValve.Properties.Caption = "@R.A.P Valve";
            this.checkEditRapValve.Size = new System.Drawing.Size(325, 19);
            this.checkEditRapValve.TabIndex = 10;
            // 
            // AhuTabPage
            // 
            this.AhuTabPage.Controls.Add(this.lbTemperatureHeating);
            this.AhuTabPage.Controls.Add(this.lbTemperatureCooling);
            this.AhuTabPage.Controls.Add(this.pnWinterIndoor);
            this.AhuTabPage.Controls.Add(this.gbDimensionsOfAhuKit);
            this.AhuTabPage.Controls.Add(this.pnSummerOutdoor);
            this.AhuTabPage.Controls.Add(this.gbOtherParameters);
            this.AhuTabPage.Controls.Add(this.grpAhuElectricalParameter);
            this.AhuTabPage.Controls.Add(this.perUnitAhuGrbx);
            this.AhuTabPage.Name = "AhuTabPage";
            this.AhuTabPage.PageVisible = false;
            this.AhuTabPage.Size = new System.Drawing.Size(632, 558);
            this.AhuTabPage.Text = "xtraAhu";
            // 
            // lbTemperatureHeating
            // 
            this.lbTemperatureHeating.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lbTemperatureHeating.Appearance.Options.UseForeColor = true;
            this.lbTemperatureHeating.AutoEllipsis = true;
            this.lbTemperatureHeating.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbTemperatureHeating.Location = new System.Drawing.Point(180, 7);
            this.lbTemperatureHeating.Name = "lbTemperatureHeating";
            this.lbTemperatureHeating.Size = new System.Drawing.Size(165, 13);
            this.lbTemperatureHeating.TabIndex = 1;
            this.lbTemperatureHeating.Text = "XTemperature (Cooling)";
            // 
            // lbTemperatureCooling
            // 
            this.lbTemperatureCooling.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lbTemperatureCooling.Appearance.Options.UseForeColor = true;
            this.lbTemperatureCooling.AutoEllipsis = true;
            this.lbTemperatureCooling.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbTemperatureCooling.Location = new System.Drawing.Point(9, 7);
            this.lbTemperatureCooling.Name = "lbTemperatureCooling";
            this.lbTemperatureCooling.Size = new System.Drawing.Size(165, 13);
            this.lbTemperatureCooling.TabIndex = 0;
            this.lbTemperatureCooling.Text = "XTemperature (Cooling)";
            // 
            // pnWinterIndoor
            // 
            this.pnWinterIndoor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(202)))), ((int)(((byte)(181)))));
            this.pnWinterIndoor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnWinterIndoor.Controls.Add(this.lbTemperature4);
            this.pnWinterIndoor.Controls.Add(this.lkbWinterOutdoorDb);
            this.pnWinterIndoor.Controls.Add(this.lbTemperature5);
            this.pnWinterIndoor.Controls.Add(this.lbTemperature6);
            this.pnWinterIndoor.Controls.Add(this.lbWinterOutdoorWb);
            this.pnWinterIndoor.Controls.Add(this.lkbWinterOutdoorWb);
            this.pnWinterIndoor.Controls.Add(this.lbWinterIndoor);
            this.pnWinterIndoor.Controls.Add(this.lkbWinterIndoorDb);
            this.pnWinterIndoor.Controls.Add(this.lbSummerOutdoor);
            this.pnWinterIndoor.Controls.Add(this.lbWinterIndoorDb);
            this.pnWinterIndoor.Location = new System.Drawing.Point(180, 23);
            this.pnWinterIndoor.Name = "pnWinterIndoor";
            this.pnWinterIndoor.Size = new System.Drawing.Size(165, 75);
            this.pnWinterIndoor.TabIndex = 2;
            // 
            // lbTemperature4
            // 
            this.lbTemperature4.Location = new System.Drawing.Point(93, 27);
            this.lbTemperature4.Name = "lbTemperature4";
            this.lbTemperature4.Size = new System.Drawing.Size(12, 13);
            this.lbTemperature4.TabIndex = 5;
            this.lbTemperature4.Text = "°C";
            // 
            // lkbWinterOutdoorDb
            // 
            this.lkbWinterOutdoorDb.AutoSize = true;
            this.lkbWinterOutdoorDb.Location = new System.Drawing.Point(58, 27);
            this.lkbWinterOutdoorDb.Name = "lkbWinterOutdoorDb";
            this.lkbWinterOutdoorDb.Size = new System.Drawing.Size(29, 13);
            this.lkbWinterOutdoorDb.TabIndex = 1;
            this.lkbWinterOutdoorDb.TabStop = true;
            this.lkbWinterOutdoorDb.Text = "00,0";
            this.lkbWinterOutdoorDb.Click += new System.EventHandler(this.LkbWinterOutdoorDbClick);
            // 
            // lbTemperature5
            // 
            this.lbTemperature5.Location = new System.Drawing.Point(146, 27);
            this.lbTemperature5.Name = "lbTemperature5";
            this.lbTemperature5.Size = new System.Drawing.Size(12, 13);
            this.lbTemperature5.TabIndex = 5;
            this.lbTemperature5.Text = "°C";
            // 
            // lbTemperature6
            // 
            this.lbTemperature6.Location = new System.Drawing.Point(93, 49);
            this.lbTemperature6.Name = "lbTemperature6";
            this.lbTemperature6.Size = new System.Drawing.Size(12, 13);
            this.lbTemperature6.TabIndex = 8;
            this.lbTemperature6.Text = "°C";
            // 
            // lbWinterOutdoorWb
            // 
            this.lbWinterOutdoorWb.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbWinterOutdoorWb.Location = new System.Drawing.Point(114, 7);
            this.lbWinterOutdoorWb.Name = "lbWinterOutdoorWb";
            this.lbWinterOutdoorWb.Size = new System.Drawing.Size(22, 13);
            this.lbWinterOutdoorWb.TabIndex = 1;
            this.lbWinterOutdoorWb.Text = "WB";
            // 
            // lkbWinterOutdoorWb
            // 
            this.lkbWinterOutdoorWb.AutoSize = true;
            this.lkbWinterOutdoorWb.Location = new System.Drawing.Point(111, 27);
            this.lkbWinterOutdoorWb.Name = "lkbWinterOutdoorWb";
            this.lkbWinterOutdoorWb.Size = new System.Drawing.Size(29, 13);
            this.lkbWinterOutdoorWb.TabIndex = 3;
            this.lkbWinterOutdoorWb.TabStop = true;
            this.lkbWinterOutdoorWb.Text = "00,0";
            this.lkbWinterOutdoorWb.Click += new System.EventHandler(this.LkbWinterOutdoorWbClick);
            // 
            // lbWinterIndoor
            // 
            this.lbWinterIndoor.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lbWinterIndoor.Appearance.Options.UseForeColor = true;
            this.lbWinterIndoor.Location = new System.Drawing.Point(6, 49);
            this.lbWinterIndoor.Name = "lbWinterIndoor";
            this.lbWinterIndoor.Size = new System.Drawing.Size(38, 13);
            this.lbWinterIndoor.TabIndex = 6;
            this.lbWinterIndoor.Text = "XIndoor";
            // 
            // lkbWinterIndoorDb
            // 
            this.lkbWinterIndoorDb.AutoSize = true;
            this.lkbWinterIndoorDb.Location = new System.Drawing.Point(58, 49);
            this.lkbWinterIndoorDb.Name = "lkbWinterIndoorDb";
            this.lkbWinterIndoorDb.Size = new System.Drawing.Size(29, 13);
            this.lkbWinterIndoorDb.TabIndex = 2;
            this.lkbWinterIndoorDb.TabStop = true;
            this.lkbWinterIndoorDb.Text = "00,0";
            this.lkbWinterIndoorDb.Click += new System.EventHandler(this.LkbWinterIndoorDbClick);
            // 
            // lbSummerOutdoor
            // 
            this.lbSummerOutdoor.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lbSummerOutdoor.Appearance.Options.UseForeColor = true;
            this.lbSummerOutdoor.Location = new System.Drawing.Point(6, 27);
            this.lbSummerOutdoor.Name = "lbSummerOutdoor";
            this.lbSummerOutdoor.Size = new System.Drawing.Size(46, 13);
            this.lbSummerOutdoor.TabIndex = 2;
            this.lbSummerOutdoor.Text = "XOutdoor";
            // 
            // lbWinterIndoorDb
            // 
            this.lbWinterIndoorDb.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbWinterIndoorDb.Location = new System.Drawing.Point(61, 7);
            this.lbWinterIndoorDb.Name = "lbWinterIndoorDb";
            this.lbWinterIndoorDb.Size = new System.Drawing.Size(22, 13);
            this.lbWinterIndoorDb.TabIndex = 0;
            this.lbWinterIndoorDb.Text = "DB";
            // 
            // gbDimensionsOfAhuKit
            // 
            this.gbDimensionsOfAhuKit.Controls.Add(this.lblAhuLength);
            this.gbDimensionsOfAhuKit.Controls.Add(this.tbAhuLength);
            this.gbDimensionsOfAhuKit.Controls.Add(this.labelControl2);
            this.gbDimensionsOfAhuKit.Controls.Add(this.lblAhuWidth);
            this.gbDimensionsOfAhuKit.Controls.Add(this.labelControl4);
            this.gbDimensionsOfAhuKit.Controls.Add(this.tbAhuWitdth);
            this.gbDimensionsOfAhuKit.Controls.Add(this.labelControl5);
            this.gbDimensionsOfAhuKit.Controls.Add(this.lblAhuHeight);
            this.gbDimensionsOfAhuKit.Controls.Add(this.tbAhuHeight);
            this.gbDimensionsOfAhuKit.Location = new System.Drawing.Point(355, 375);
            this.gbDimensionsOfAhuKit.Name = "gbDimensionsOfAhuKit";
            this.gbDimensionsOfAhuKit.Size = new System.Drawing.Size(267, 142);
            this.gbDimensionsOfAhuKit.TabIndex = 5;
            this.gbDimensionsOfAhuKit.TabStop = false;
            this.gbDimensionsOfAhuKit.Text = "XDimensionsOfAhuKit";
            // 
            // lblAhuLength
            // 
            this.lblAhuLength.AutoEllipsis = true;
            this.lblAhuLength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblAhuLength.Location = new System.Drawing.Point(10, 21);
            this.lblAhuLength.Name = "lblAhuLength";
            this.lblAhuLength.Size = new System.Drawing.Size(153, 17);
            this.lblAhuLength.TabIndex = 0;
            this.lblAhuLength.Text = "XAhuLength";
            // 
            // tbAhuLength
            // 
            this.tbAhuLength.Location = new System.Drawing.Point(169, 20);
            this.tbAhuLength.Name = "tbAhuLength";
            this.tbAhuLength.Size = new System.Drawing.Size(69, 20);
            this.tbAhuLength.TabIndex = 1;
            this.tbAhuLength.Validating += new System.ComponentModel.CancelEventHandler(this.tbAhuLength_Validating);
            // 
            // labelControl2
            // 
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl2.Location = new System.Drawing.Point(245, 46);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(35, 17);
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Text = "m";
            // 
            // lblAhuWidth
            // 
            this.lblAhuWidth.AutoEllipsis = true;
            this.lblAhuWidth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblAhuWidth.Location = new System.Drawing.Point(10, 46);
            this.lblAhuWidth.Name = "lblAhuWidth";
            this.lblAhuWidth.Size = new System.Drawing.Size(153, 17);
            this.lblAhuWidth.TabIndex = 2;
            this.lblAhuWidth.Text = "XAhuWidth";
            // 
            // labelControl4
            // 
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl4.Location = new System.Drawing.Point(245, 71);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(35, 17);
            this.labelControl4.TabIndex = 8;
            this.labelControl4.Text = "m";
            // 
            // tbAhuWitdth
            // 
            this.tbAhuWitdth.Location = new System.Drawing.Point(169, 45);
            this.tbAhuWitdth.Name = "tbAhuWitdth";
            this.tbAhuWitdth.Size = new System.Drawing.Size(69, 20);
            this.tbAhuWitdth.TabIndex = 2;
            this.tbAhuWitdth.Validating += new System.ComponentModel.CancelEventHandler(this.tbAhuWitdth_Validating);
            // 
            // labelControl5
            // 
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl5.Location = new System.Drawing.Point(245, 21);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(35, 17);
            this.labelControl5.TabIndex = 2;
            this.labelControl5.Text = "m";
            // 
            // lblAhuHeight
            // 
            this.lblAhuHeight.AutoEllipsis = true;
            this.lblAhuHeight.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblAhuHeight.Location = new System.Drawing.Point(10, 71);
            this.lblAhuHeight.Name = "lblAhuHeight";
            this.lblAhuHeight.Size = new System.Drawing.Size(153, 17);
            this.lblAhuHeight.TabIndex = 4;
            this.lblAhuHeight.Text = "XAhuHeight";
            // 
            // tbAhuHeight
            // 
            this.tbAhuHeight.Location = new System.Drawing.Point(169, 70);
            this.tbAhuHeight.Name = "tbAhuHeight";
            this.tbAhuHeight.Size = new System.Drawing.Size(69, 20);
            this.tbAhuHeight.TabIndex = 3;
            this.tbAhuHeight.Validating += new System.ComponentModel.CancelEventHandler(this.tbAhuHeight_Validating);
            // 
            // pnSummerOutdoor
            // 
            this.pnSummerOutdoor.BackColor = System.Drawing.Color.AliceBlue;
            this.pnSummerOutdoor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnSummerOutdoor.Controls.Add(this.lbTemperature2);
            this.pnSummerOutdoor.Controls.Add(this.lbTemperature3);
            this.pnSummerOutdoor.Controls.Add(this.lkbSummerIndoorWb);
            this.pnSummerOutdoor.Controls.Add(this.lbWinterOutdoor);
            this.pnSummerOutdoor.Controls.Add(this.lbSummerIndoorWb);
            this.pnSummerOutdoor.Controls.Add(this.lkbSummerOutdoorDB);
            this.pnSummerOutdoor.Controls.Add(this.lbTemperature1);
            this.pnSummerOutdoor.Controls.Add(this.lkbSummerIndoorDb);
            this.pnSummerOutdoor.Controls.Add(this.lbSummerIndoor);
            this.pnSummerOutdoor.Controls.Add(this.lbSummerOutdoorDb);
            this.pnSummerOutdoor.Location = new System.Drawing.Point(9, 23);
            this.pnSummerOutdoor.Name = "pnSummerOutdoor";
            this.pnSummerOutdoor.Size = new System.Drawing.Size(165, 75);
            this.pnSummerOutdoor.TabIndex = 0;
            // 
            // lbTemperature2
            // 
            this.lbTemperature2.Location = new System.Drawing.Point(145, 49);
            this.lbTemperature2.Name = "lbTemperature2";
            this.lbTemperature2.Size = new System.Drawing.Size(12, 13);
            this.lbTemperature2.TabIndex = 9;
            this.lbTemperature2.Text = "°C";
            // 
            // lbTemperature3
            // 
            this.lbTemperature3.Location = new System.Drawing.Point(92, 27);
            this.lbTemperature3.Name = "lbTemperature3";
            this.lbTemperature3.Size = new System.Drawing.Size(12, 13);
            this.lbTemperature3.TabIndex = 4;
            this.lbTemperature3.Text = "°C";
            // 
            // lkbSummerIndoorWb
            // 
            this.lkbSummerIndoorWb.AutoSize = true;
            this.lkbSummerIndoorWb.Location = new System.Drawing.Point(110, 49);
            this.lkbSummerIndoorWb.Name = "lkbSummerIndoorWb";
            this.lkbSummerIndoorWb.Size = new System.Drawing.Size(29, 13);
            this.lkbSummerIndoorWb.TabIndex = 3;
            this.lkbSummerIndoorWb.TabStop = true;
            this.lkbSummerIndoorWb.Text = "00,0";
            this.lkbSummerIndoorWb.Click += new System.EventHandler(this.LkbSummerIndoorWbClick);
            // 
            // lbWinterOutdoor
            // 
            this.lbWinterOutdoor.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lbWinterOutdoor.Appearance.Options.UseForeColor = true;
            this.lbWinterOutdoor.Location = new System.Drawing.Point(6, 27);
            this.lbWinterOutdoor.Name = "lbWinterOutdoor";
            this.lbWinterOutdoor.Size = new System.Drawing.Size(46, 13);
            this.lbWinterOutdoor.TabIndex = 2;
            this.lbWinterOutdoor.Text = "XOutdoor";
            // 
            // lbSummerIndoorWb
            // 
            this.lbSummerIndoorWb.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbSummerIndoorWb.Location = new System.Drawing.Point(113, 7);
            this.lbSummerIndoorWb.Name = "lbSummerIndoorWb";
            this.lbSummerIndoorWb.Size = new System.Drawing.Size(22, 13);
            this.lbSummerIndoorWb.TabIndex = 1;
            this.lbSummerIndoorWb.Text = "WB";
            // 
            // lkbSummerOutdoorDB
            // 
            this.lkbSummerOutdoorDB.AutoSize = true;
            this.lkbSummerOutdoorDB.Location = new System.Drawing.Point(57, 27);
            this.lkbSummerOutdoorDB.Name = "lkbSummerOutdoorDB";
            this.lkbSummerOutdoorDB.Size = new System.Drawing.Size(29, 13);
            this.lkbSummerOutdoorDB.TabIndex = 1;
            this.lkbSummerOutdoorDB.TabStop = true;
            this.lkbSummerOutdoorDB.Text = "00,0";
            this.lkbSummerOutdoorDB.Click += new System.EventHandler(this.LkbSummerOutdoorDbClick);
            // 
            // lbTemperature1
            // 
            this.lbTemperature1.Location = new System.Drawing.Point(92, 49);
            this.lbTemperature1.Name = "lbTemperature1";
            this.lbTemperature1.Size = new System.Drawing.Size(12, 13);
            this.lbTemperature1.TabIndex = 7;
            this.lbTemperature1.Text = "°C";
            // 
            // lkbSummerIndoorDb
            // 
            this.lkbSummerIndoorDb.AutoSize = true;
            this.lkbSummerIndoorDb.Location = new System.Drawing.Point(57, 49);
            this.lkbSummerIndoorDb.Name = "lkbSummerIndoorDb";
            this.lkbSummerIndoorDb.Size = new System.Drawing.Size(29, 13);
            this.lkbSummerIndoorDb.TabIndex = 2;
            this.lkbSummerIndoorDb.TabStop = true;
            this.lkbSummerIndoorDb.Text = "00,0";
            this.lkbSummerIndoorDb.Click += new System.EventHandler(this.LkbSummerIndoorDbClick);
            // 
            // lbSummerIndoor
            // 
            this.lbSummerIndoor.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lbSummerIndoor.Appearance.Options.UseForeColor = true;
            this.lbSummerIndoor.Location = new System.Drawing.Point(6, 49);
            this.lbSummerIndoor.Name = "lbSummerIndoor";
            this.lbSummerIndoor.Size = new System.Drawing.Size(38, 13);
            this.lbSummerIndoor.TabIndex = 5;
            this.lbSummerIndoor.Text = "XIndoor";
            // 
            // lbSummerOutdoorDb
            // 
            this.lbSummerOutdoorDb.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbSummerOutdoorDb.Location = new System.Drawing.Point(60, 7);
            this.lbSummerOutdoorDb.Name = "lbSummerOutdoorDb";
            this.lbSummerOutdoorDb.Size = new System.Drawing.Size(22, 13);
            this.lbSummerOutdoorDb.TabIndex = 0;
            this.lbSummerOutdoorDb.Text = "DB";
            // 
            // gbOtherParameters
            // 
            this.gbOtherParameters.Controls.Add(this.InsideVolumeOfHeatExchangerM3);
            this.gbOtherParameters.Controls.Add(this.insideVolumeOfHeatExchangerTb);
            this.gbOtherParameters.Controls.Add(this.lbInsideVolumeOfHeatExchanger);
            this.gbOtherParameters.Controls.Add(this.insideDiameterTb);
            this.gbOtherParameters.Controls.Add(this.rdoUseRoomAirForAHU);
            this.gbOtherParameters.Controls.Add(this.rdoUseFreshAirForAHU);
            this.gbOtherParameters.Controls.Add(this.lblm3h);
            this.gbOtherParameters.Controls.Add(this.insideDiameter);
            this.gbOtherParameters.Controls.Add(this.AirVolumeOfAhuTb);
            this.gbOtherParameters.Controls.Add(this.insideMetricUnit);
            this.gbOtherParameters.Controls.Add(this.lbAirVolumeOfAhu);
            this.gbOtherParameters.Location = new System.Drawing.Point(9, 363);
            this.gbOtherParameters.Name = "gbOtherParameters";
            this.gbOtherParameters.Size = new System.Drawing.Size(336, 154);
            this.gbOtherParameters.TabIndex = 3;
            this.gbOtherParameters.TabStop = false;
            // 
            // InsideVolumeOfHeatExchangerM3
            // 
            this.InsideVolumeOfHeatExchangerM3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.InsideVolumeOfHeatExchangerM3.Location = new System.Drawing.Point(306, 47);
            this.InsideVolumeOfHeatExchangerM3.Name = "InsideVolumeOfHeatExchangerM3";
            this.InsideVolumeOfHeatExchangerM3.Size = new System.Drawing.Size(27, 17);
            this.InsideVolumeOfHeatExchangerM3.TabIndex = 8;
            this.InsideVolumeOfHeatExchangerM3.Text = "dm3";
            // 
            // insideVolumeOfHeatExchangerTb
            // 
            this.insideVolumeOfHeatExchangerTb.Enabled = false;
            this.insideVolumeOfHeatExchangerTb.Location = new System.Drawing.Point(231, 46);
            this.insideVolumeOfHeatExchangerTb.Name = "insideVolumeOfHeatExchangerTb";
            this.insideVolumeOfHeatExchangerTb.Size = new System.Drawing.Size(69, 20);
            this.insideVolumeOfHeatExchangerTb.TabIndex = 7;
            // 
            // lbInsideVolumeOfHeatExchanger
            // 
            this.lbInsideVolumeOfHeatExchanger.AutoEllipsis = true;
            this.lbInsideVolumeOfHeatExchanger.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbInsideVolumeOfHeatExchanger.Location = new System.Drawing.Point(9, 46);
            this.lbInsideVolumeOfHeatExchanger.Name = "lbInsideVolumeOfHeatExchanger";
            this.lbInsideVolumeOfHeatExchanger.Size = new System.Drawing.Size(215, 19);
            this.lbInsideVolumeOfHeatExchanger.TabIndex = 6;
            this.lbInsideVolumeOfHeatExchanger.Text = "XInsideVolumeOfHeatExchanger";
            // 
            // insideDiameterTb
            // 
            this.insideDiameterTb.Location = new System.Drawing.Point(231, 21);
            this.insideDiameterTb.Name = "insideDiameterTb";
            this.insideDiameterTb.Size = new System.Drawing.Size(69, 20);
            this.insideDiameterTb.TabIndex = 1;
            this.insideDiameterTb.Validating += new System.ComponentModel.CancelEventHandler(this.insideDiameterTb_Validating);
            // 
            // rdoUseRoomAirForAHU
            // 
            this.rdoUseRoomAirForAHU.AutoEllipsis = true;
            this.rdoUseRoomAirForAHU.Location = new System.Drawing.Point(7, 98);
            this.rdoUseRoomAirForAHU.Name = "rdoUseRoomAir";
            this.rdoUseRoomAirForAHU.Size = new System.Drawing.Size(322, 17);
            this.rdoUseRoomAirForAHU.TabIndex = 3;
            this.rdoUseRoomAirForAHU.TabStop = true;
            this.rdoUseRoomAirForAHU.Text = "XUseRoomAir";
            this.rdoUseRoomAirForAHU.UseVisualStyleBackColor = true;
            this.rdoUseRoomAirForAHU.CheckedChanged += new System.EventHandler(this.rdoUseRoomAir_CheckedChanged);
            // 
            // rdoUseFreshAirForAHU
            // 
            this.rdoUseFreshAirForAHU.AutoEllipsis = true;
            this.rdoUseFreshAirForAHU.Location = new System.Drawing.Point(7, 121);
            this.rdoUseFreshAirForAHU.Name = "rdoUseFreshAir";
            this.rdoUseFreshAirForAHU.Size = new System.Drawing.Size(322, 17);
            this.rdoUseFreshAirForAHU.TabIndex = 4;
            this.rdoUseFreshAirForAHU.TabStop = true;
            this.rdoUseFreshAirForAHU.Text = "XUseFreshAir";
            this.rdoUseFreshAirForAHU.UseVisualStyleBackColor = true;
            this.rdoUseFreshAirForAHU.CheckedChanged += new System.EventHandler(this.rdoUseFreshAir_CheckedChanged);
            // 
            // lblm3h
            // 
            this.lblm3h.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblm3h.Location = new System.Drawing.Point(306, 77);
            this.lblm3h.Name = "lblm3h";
            this.lblm3h.Size = new System.Drawing.Size(27, 17);
            this.lblm3h.TabIndex = 5;
            this.lblm3h.Text = "m3/h";
            // 
            // insideDiameter
            // 
            this.insideDiameter.AutoEllipsis = true;
            this.insideDiameter.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.insideDiameter.Location = new System.Drawing.Point(10, 23);
            this.insideDiameter.Name = "insideDiameter";
            this.insideDiameter.Size = new System.Drawing.Size(215, 15);
            this.insideDiameter.TabIndex = 0;
            this.insideDiameter.Text = "inside";
            // 
            // AirVolumeOfAhuTb
            // 
            this.AirVolumeOfAhuTb.Location = new System.Drawing.Point(231, 72);
            this.AirVolumeOfAhuTb.Name = "AirVolumeOfAhuTb";
            this.AirVolumeOfAhuTb.Size = new System.Drawing.Size(69, 20);
            this.AirVolumeOfAhuTb.TabIndex = 2;
            this.AirVolumeOfAhuTb.Validating += new System.ComponentModel.CancelEventHandler(this.tbAirVolumeOfAhu_Validating);
            // 
            // insideMetricUnit
            // 
            this.insideMetricUnit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.insideMetricUnit.Location = new System.Drawing.Point(306, 22);
            this.insideMetricUnit.Name = "insideMetricUnit";
            this.insideMetricUnit.Size = new System.Drawing.Size(21, 17);
            this.insideMetricUnit.TabIndex = 2;
            this.insideMetricUnit.Text = "mm";
            // 
            // lbAirVolumeOfAhu
            // 
            this.lbAirVolumeOfAhu.AutoEllipsis = true;
            this.lbAirVolumeOfAhu.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbAirVolumeOfAhu.Location = new System.Drawing.Point(9, 72);
            this.lbAirVolumeOfAhu.Name = "lbAirVolumeOfAhu";
            this.lbAirVolumeOfAhu.Size = new System.Drawing.Size(215, 19);
            this.lbAirVolumeOfAhu.TabIndex = 3;
            this.lbAirVolumeOfAhu.Text = "XAirVolumeOfAhu";
            // 
            // grpAhuElectricalParameter
            // 
            this.grpAhuElectricalParameter.Controls.Add(this.rdoUseDefaultParameters);
            this.grpAhuElectricalParameter.Controls.Add(this.runningCurrent);
            this.grpAhuElectricalParameter.Controls.Add(this.runningCurrentTb);
            this.grpAhuElectricalParameter.Controls.Add(this.rdoUseCustomParameters);
            this.grpAhuElectricalParameter.Controls.Add(this.wat);
            this.grpAhuElectricalParameter.Controls.Add(this.inputPower);
            this.grpAhuElectricalParameter.Controls.Add(this.am2);
            this.grpAhuElectricalParameter.Controls.Add(this.inputPowerTb);
            this.grpAhuElectricalParameter.Controls.Add(this.am1);
            this.grpAhuElectricalParameter.Controls.Add(this.fusedIsolator);
            this.grpAhuElectricalParameter.Controls.Add(this.fusedIsolatorTb);
            this.grpAhuElectricalParameter.Location = new System.Drawing.Point(355, 219);
            this.grpAhuElectricalParameter.Name = "grpAhuElectricalParameter";
            this.grpAhuElectricalParameter.Size = new System.Drawing.Size(270, 154);
            this.grpAhuElectricalParameter.TabIndex = 4;
            this.grpAhuElectricalParameter.TabStop = false;
            this.grpAhuElectricalParameter.Text = "XAhuElectricalParameters";
            // 
            // rdoUseDefaultParameters
            // 
            this.rdoUseDefaultParameters.Location = new System.Drawing.Point(10, 20);
            this.rdoUseDefaultParameters.Name = "rdoUseDefaultParameters";
            this.rdoUseDefaultParameters.Size = new System.Drawing.Size(254, 17);
            this.rdoUseDefaultParameters.TabIndex = 1;
            this.rdoUseDefaultParameters.TabStop = true;
            this.rdoUseDefaultParameters.Text = "XUseDefaultParameters";
            this.rdoUseDefaultParameters.UseVisualStyleBackColor = true;
            this.rdoUseDefaultParameters.CheckedChanged += new System.EventHandler(this.rdoUseDefaultParameters_CheckedChanged);
            // 
            // runningCurrent
            // 
            this.runningCurrent.AutoEllipsis = true;
            this.runningCurrent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.runningCurrent.Location = new System.Drawing.Point(10, 71);
            this.runningCurrent.Name = "runningCurrent";
            this.runningCurrent.Size = new System.Drawing.Size(140, 17);
            this.runningCurrent.TabIndex = 2;
            this.runningCurrent.Text = "runningCurrent";
            // 
            // runningCurrentTb
            // 
            this.runningCurrentTb.Location = new System.Drawing.Point(169, 71);
            this.runningCurrentTb.Name = "runningCurrentTb";
            this.runningCurrentTb.Size = new System.Drawing.Size(69, 20);
            this.runningCurrentTb.TabIndex = 3;
            this.runningCurrentTb.Validating += new System.ComponentModel.CancelEventHandler(this.runningCurrentTb_Validating);
            // 
            // rdoUseCustomParameters
            // 
            this.rdoUseCustomParameters.Location = new System.Drawing.Point(10, 43);
            this.rdoUseCustomParameters.Name = "rdoUseCustomParameters";
            this.rdoUseCustomParameters.Size = new System.Drawing.Size(254, 17);
            this.rdoUseCustomParameters.TabIndex = 2;
            this.rdoUseCustomParameters.TabStop = true;
            this.rdoUseCustomParameters.Text = "XUseCustomParameters";
            this.rdoUseCustomParameters.UseVisualStyleBackColor = true;
            this.rdoUseCustomParameters.CheckedChanged += new System.EventHandler(this.rdoUseCustomParameters_CheckedChanged);
            // 
            // wat
            // 
            this.wat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.wat.Location = new System.Drawing.Point(245, 97);
            this.wat.Name = "wat";
            this.wat.Size = new System.Drawing.Size(35, 17);
            this.wat.TabIndex = 7;
            this.wat.Text = "W";
            // 
            // inputPower
            // 
            this.inputPower.AutoEllipsis = true;
            this.inputPower.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.inputPower.Location = new System.Drawing.Point(10, 97);
            this.inputPower.Name = "inputPower";
            this.inputPower.Size = new System.Drawing.Size(140, 17);
            this.inputPower.TabIndex = 5;
            this.inputPower.Text = "inputPower";
            // 
            // am2
            // 
            this.am2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.am2.Location = new System.Drawing.Point(245, 122);
            this.am2.Name = "am2";
            this.am2.Size = new System.Drawing.Size(35, 17);
            this.am2.TabIndex = 10;
            this.am2.Text = "A";
            // 
            // inputPowerTb
            // 
            this.inputPowerTb.Location = new System.Drawing.Point(169, 96);
            this.inputPowerTb.Name = "inputPowerTb";
            this.inputPowerTb.Size = new System.Drawing.Size(69, 20);
            this.inputPowerTb.TabIndex = 4;
            this.inputPowerTb.Validating += new System.ComponentModel.CancelEventHandler(this.inputPowerTb_Validating);
            // 
            // am1
            // 
            this.am1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.am1.Location = new System.Drawing.Point(245, 72);
            this.am1.Name = "am1";
            this.am1.Size = new System.Drawing.Size(35, 17);
            this.am1.TabIndex = 4;
            this.am1.Text = "A";
            // 
            // fusedIsolator
            // 
            this.fusedIsolator.AutoEllipsis = true;
            this.fusedIsolator.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.fusedIsolator.Location = new System.Drawing.Point(10, 122);
            this.fusedIsolator.Name = "fusedIsolator";
            this.fusedIsolator.Size = new System.Drawing.Size(140, 17);
            this.fusedIsolator.TabIndex = 8;
            this.fusedIsolator.Text = "fusedIsolator";
            // 
            // fusedIsolatorTb
            // 
            this.fusedIsolatorTb.Location = new System.Drawing.Point(169, 121);
            this.fusedIsolatorTb.Name = "fusedIsolatorTb";
            this.fusedIsolatorTb.Size = new System.Drawing.Size(69, 20);
            this.fusedIsolatorTb.TabIndex = 5;
            this.fusedIsolatorTb.Validating += new System.ComponentModel.CancelEventHandler(this.fusedIsolatorTb_Validating);
            // 
            // perUnitAhuGrbx
            // 
            this.perUnitAhuGrbx.Controls.Add(this.ahuFrontAreaTb);
            this.perUnitAhuGrbx.Controls.Add(this.lblAhuFrontArea);
            this.perUnitAhuGrbx.Controls.Add(this.btnResetToDefault);
            this.perUnitAhuGrbx.Controls.Add(this.lblAhuDisclaimer);
            this.perUnitAhuGrbx.Controls.Add(this.btnShowHelp);
            this.perUnitAhuGrbx.Controls.Add(this.areaMetricUnit);
            this.perUnitAhuGrbx.Controls.Add(this.lengthMetricUnit);
            this.perUnitAhuGrbx.Controls.Add(this.numberOfStepsTb);
            this.perUnitAhuGrbx.Controls.Add(this.numberOfSteps);
            this.perUnitAhuGrbx.Controls.Add(this.distanceBetweenTubeSheets);
            this.perUnitAhuGrbx.Controls.Add(this.numberOfPathsTb);
            this.perUnitAhuGrbx.Controls.Add(this.distanceBetweenTubeSheetsTb);
            this.perUnitAhuGrbx.Controls.Add(this.numberOfRowsTb);
            this.perUnitAhuGrbx.Controls.Add(this.numberOfPaths);
            this.perUnitAhuGrbx.Controls.Add(this.numberOfRows);
            this.perUnitAhuGrbx.Location = new System.Drawing.Point(9, 103);
            this.perUnitAhuGrbx.Name = "perUnitAhuGrbx";
            this.perUnitAhuGrbx.Size = new System.Drawing.Size(336, 257);
            this.perUnitAhuGrbx.TabIndex = 2;
            this.perUnitAhuGrbx.TabStop = false;
            // 
            // ahuFrontAreaTb
            // 
            this.ahuFrontAreaTb.Enabled = false;
            this.ahuFrontAreaTb.Location = new System.Drawing.Point(231, 202);
            this.ahuFrontAreaTb.Name = "ahuFrontAreaTb";
            this.ahuFrontAreaTb.Size = new System.Drawing.Size(69, 20);
            this.ahuFrontAreaTb.TabIndex = 13;
            // 
            // lblAhuFrontArea
            // 
            this.lblAhuFrontArea.AutoEllipsis = true;
            this.lblAhuFrontArea.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblAhuFrontArea.Location = new System.Drawing.Point(12, 199);
            this.lblAhuFrontArea.Name = "lblAhuFrontArea";
            this.lblAhuFrontArea.Size = new System.Drawing.Size(213, 19);
            this.lblAhuFrontArea.TabIndex = 10;
            this.lblAhuFrontArea.Text = "front area";
            // 
            // btnResetToDefault
            // 
            this.btnResetToDefault.AutoEllipsis = true;
            this.btnResetToDefault.Location = new System.Drawing.Point(93, 224);
            this.btnResetToDefault.Name = "btnResetToDefault";
            this.btnResetToDefault.Size = new System.Drawing.Size(107, 23);
            this.btnResetToDefault.TabIndex = 7;
            this.btnResetToDefault.Text = "XResetToDefault";
            this.btnResetToDefault.UseVisualStyleBackColor = true;
            this.btnResetToDefault.Click += new System.EventHandler(this.btnResetToDefault_Click);
            // 
            // lblAhuDisclaimer
            // 
            this.lblAhuDisclaimer.AutoEllipsis = true;
            this.lblAhuDisclaimer.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAhuDisclaimer.Location = new System.Drawing.Point(3, 17);
            this.lblAhuDisclaimer.Name = "lblAhuDisclaimer";
            this.lblAhuDisclaimer.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAhuDisclaimer.Size = new System.Drawing.Size(330, 80);
            this.lblAhuDisclaimer.TabIndex = 0;
            this.lblAhuDisclaimer.Text = "XAhuDisclaimer";
            // 
            // btnShowHelp
            // 
            this.btnShowHelp.AutoEllipsis = true;
            this.btnShowHelp.Location = new System.Drawing.Point(5, 224);
            this.btnShowHelp.Name = "btnShowHelp";
            this.btnShowHelp.Size = new System.Drawing.Size(82, 23);
            this.btnShowHelp.TabIndex = 6;
            this.btnShowHelp.Text = "XShowHelp";
            this.btnShowHelp.UseVisualStyleBackColor = true;
            this.btnShowHelp.Click += new System.EventHandler(this.btnShowHelp_Click);
            // 
            // areaMetricUnit
            // 
            this.areaMetricUnit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.areaMetricUnit.Location = new System.Drawing.Point(306, 205);
            this.areaMetricUnit.Name = "areaMetricUnit";
            this.areaMetricUnit.Size = new System.Drawing.Size(21, 17);
            this.areaMetricUnit.TabIndex = 12;
            this.areaMetricUnit.Text = "m2";
            // 
            // lengthMetricUnit
            // 
            this.lengthMetricUnit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lengthMetricUnit.Location = new System.Drawing.Point(306, 102);
            this.lengthMetricUnit.Name = "lengthMetricUnit";
            this.lengthMetricUnit.Size = new System.Drawing.Size(21, 17);
            this.lengthMetricUnit.TabIndex = 3;
            this.lengthMetricUnit.Text = "mm";
            // 
            // numberOfStepsTb
            // 
            this.numberOfStepsTb.Location = new System.Drawing.Point(231, 151);
            this.numberOfStepsTb.Name = "numberOfStepsTb";
            this.numberOfStepsTb.Size = new System.Drawing.Size(69, 20);
            this.numberOfStepsTb.TabIndex = 3;
            this.numberOfStepsTb.Validating += new System.ComponentModel.CancelEventHandler(this.numberOfStepsTb_Validating);
            // 
            // numberOfSteps
            // 
            this.numberOfSteps.AutoEllipsis = true;
            this.numberOfSteps.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.numberOfSteps.Location = new System.Drawing.Point(12, 150);
            this.numberOfSteps.Name = "numberOfSteps";
            this.numberOfSteps.Size = new System.Drawing.Size(213, 20);
            this.numberOfSteps.TabIndex = 6;
            this.numberOfSteps.Text = "steps";
            // 
            // distanceBetweenTubeSheets
            // 
            this.distanceBetweenTubeSheets.AutoEllipsis = true;
            this.distanceBetweenTubeSheets.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.distanceBetweenTubeSheets.Location = new System.Drawing.Point(12, 104);
            this.distanceBetweenTubeSheets.Name = "distanceBetweenTubeSheets";
            this.distanceBetweenTubeSheets.Size = new System.Drawing.Size(213, 19);
            this.distanceBetweenTubeSheets.TabIndex = 1;
            this.distanceBetweenTubeSheets.Text = "lenght";
            // 
            // numberOfPathsTb
            // 
            this.numberOfPathsTb.Location = new System.Drawing.Point(231, 126);
            this.numberOfPathsTb.Name = "numberOfPathsTb";
            this.numberOfPathsTb.Size = new System.Drawing.Size(69, 20);
            this.numberOfPathsTb.TabIndex = 2;
            this.numberOfPathsTb.Validating += new System.ComponentModel.CancelEventHandler(this.numberOfPathsTb_Validating);
            // 
            // distanceBetweenTubeSheetsTb
            // 
            this.distanceBetweenTubeSheetsTb.EditValue = " ";
            this.distanceBetweenTubeSheetsTb.Location = new System.Drawing.Point(231, 101);
            this.distanceBetweenTubeSheetsTb.Name = "distanceBetweenTubeSheetsTb";
            this.distanceBetweenTubeSheetsTb.Size = new System.Drawing.Size(69, 20);
            this.distanceBetweenTubeSheetsTb.TabIndex = 1;
            this.distanceBetweenTubeSheetsTb.Validating += new System.ComponentModel.CancelEventHandler(this.distanceBetweenTubeSheetsTb_Validating);
            // 
            // numberOfRowsTb
            // 
            this.numberOfRowsTb.Location = new System.Drawing.Point(231, 176);
            this.numberOfRowsTb.Name = "numberOfRowsTb";
            this.numberOfRowsTb.Size = new System.Drawing.Size(69, 20);
            this.numberOfRowsTb.TabIndex = 4;
            this.numberOfRowsTb.Validating += new System.ComponentModel.CancelEventHandler(this.numberOfRowsTb_Validating);
            // 
            // numberOfPaths
            // 
            this.numberOfPaths.AutoEllipsis = true;
            this.numberOfPaths.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.numberOfPaths.Location = new System.Drawing.Point(12, 127);
            this.numberOfPaths.Name = "numberOfPaths";
            this.numberOfPaths.Size = new System.Drawing.Size(213, 19);
            this.numberOfPaths.TabIndex = 4;
            this.numberOfPaths.Text = "paths";
            // 
            // numberOfRows
            // 
            this.numberOfRows.AutoEllipsis = true;
            this.numberOfRows.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.numberOfRows.Location = new System.Drawing.Point(12, 174);
            this.numberOfRows.Name = "numberOfRows";
            this.numberOfRows.Size = new System.Drawing.Size(213, 19);
            this.numberOfRows.TabIndex = 8;
            this.numberOfRows.Text = "rows";
            // 
            // WheTabPage
            // 
            this.WheTabPage.Controls.Add(this.perUnitWheGrbx);
            this.WheTabPage.Name = "WheTabPage";
            this.WheTabPage.PageVisible = false;
            this.WheTabPage.Size = new System.Drawing.Size(632, 558);
            this.WheTabPage.Text = "xtraWhe";
            // 
            // perUnitWheGrbx
            // 
            this.perUnitWheGrbx.Controls.Add(this.heatingTempUnit);
            this.perUnitWheGrbx.Controls.Add(this.coolingTempUnit);
            this.perUnitWheGrbx.Controls.Add(this.cooling);
            this.perUnitWheGrbx.Controls.Add(this.heatingTb);
            this.perUnitWheGrbx.Controls.Add(this.heating);
            this.perUnitWheGrbx.Controls.Add(this.coolingTb);
            this.perUnitWheGrbx.Location = new System.Drawing.Point(7, 3);
            this.perUnitWheGrbx.Name = "perUnitWheGrbx";
            this.perUnitWheGrbx.Size = new System.Drawing.Size(338, 82);
            this.perUnitWheGrbx.TabIndex = 6;
            this.perUnitWheGrbx.TabStop = false;
            this.perUnitWheGrbx.Text = "Temperature";
            // 
            // heatingTempUnit
            // 
            this.heatingTempUnit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.heatingTempUnit.Location = new System.Drawing.Point(256, 47);
            this.heatingTempUnit.Name = "heatingTempUnit";
            this.heatingTempUnit.Size = new System.Drawing.Size(162, 17);
            this.heatingTempUnit.TabIndex = 5;
            this.heatingTempUnit.Text = "°C";
            // 
            // coolingTempUnit
            // 
            this.coolingTempUnit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.coolingTempUnit.Location = new System.Drawing.Point(256, 21);
            this.coolingTempUnit.Name = "coolingTempUnit";
            this.coolingTempUnit.Size = new System.Drawing.Size(162, 17);
            this.coolingTempUnit.TabIndex = 2;
            this.coolingTempUnit.Text = "°C";
            // 
            // cooling
            // 
            this.cooling.AutoEllipsis = true;
            this.cooling.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.cooling.Location = new System.Drawing.Point(10, 20);
            this.cooling.Name = "cooling";
            this.cooling.Size = new System.Drawing.Size(165, 19);
            this.cooling.TabIndex = 0;
            this.cooling.Text = "cooling";
            // 
            // heatingTb
            // 
            this.heatingTb.Location = new System.Drawing.Point(181, 46);
            this.heatingTb.Name = "heatingTb";
            this.heatingTb.Size = new System.Drawing.Size(69, 20);
            this.heatingTb.TabIndex = 4;
            this.heatingTb.Validating += new System.ComponentModel.CancelEventHandler(this.OnValidatingWheValue);
            // 
            // heating
            // 
            this.heating.AutoEllipsis = true;
            this.heating.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.heating.Location = new System.Drawing.Point(10, 47);
            this.heating.Name = "heating";
            this.heating.Size = new System.Drawing.Size(165, 17);
            this.heating.TabIndex = 3;
            this.heating.Text = "heating";
            // 
            // coolingTb
            // 
            this.coolingTb.Location = new System.Drawing.Point(181, 20);
            this.coolingTb.Name = "coolingTb";
            this.coolingTb.Size = new System.Drawing.Size(69, 20);
            this.coolingTb.TabIndex = 1;
            this.coolingTb.Validating += new System.ComponentModel.CancelEventHandler(this.OnValidatingWheValue);
            // 
            // AirCurtainTabPage
            // 
            this.AirCurtainTabPage.Controls.Add(this.groupBox2);
            this.AirCurtainTabPage.Name = "AirCurtainTabPage";
            this.AirCurtainTabPage.Size = new System.Drawing.Size(632, 558);
            this.AirCurtainTabPage.Text = "AirCurtainTab";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblAirCurtainInstallationConditionValue);
            this.groupBox2.Controls.Add(this.labelControl8);
            this.groupBox2.Controls.Add(this.labelControl7);
            this.groupBox2.Controls.Add(this.cbInstallationCondition);
            this.groupBox2.Controls.Add(this.cbAirOutletTemperature);
            this.groupBox2.Controls.Add(this.lblInstallationCondition);
            this.groupBox2.Controls.Add(this.lblAirOutletTemperature);
            this.groupBox2.Location = new System.Drawing.Point(7, 7);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(338, 79);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            // 
            // lblAirCurtainInstallationConditionValue
            // 
            this.lblAirCurtainInstallationConditionValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblAirCurtainInstallationConditionValue.Location = new System.Drawing.Point(289, 52);
            this.lblAirCurtainInstallationConditionValue.Name = "lblAirCurtainInstallationConditionValue";
            this.lblAirCurtainInstallationConditionValue.Size = new System.Drawing.Size(17, 17);
            this.lblAirCurtainInstallationConditionValue.TabIndex = 5;
            this.lblAirCurtainInstallationConditionValue.Text = "00";
            // 
            // labelControl8
            // 
            this.labelControl8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl8.Location = new System.Drawing.Point(308, 52);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(21, 17);
            this.labelControl8.TabIndex = 6;
            this.labelControl8.Text = "m";
            // 
            // labelControl7
            // 
            this.labelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl7.Location = new System.Drawing.Point(285, 20);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(21, 13);
            this.labelControl7.TabIndex = 2;
            this.labelControl7.Text = "°C";
            // 
            // cbInstallationCondition
            // 
            this.cbInstallationCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInstallationCondition.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbInstallationCondition.FormattingEnabled = true;
            this.cbInstallationCondition.Location = new System.Drawing.Point(191, 48);
            this.cbInstallationCondition.Name = "cbInstallationCondition";
            this.cbInstallationCondition.Size = new System.Drawing.Size(88, 21);
            this.cbInstallationCondition.TabIndex = 4;
            this.cbInstallationCondition.SelectedIndexChanged += new System.EventHandler(this.cbInstallationCondition_SelectedIndexChanged);
            // 
            // cbAirOutletTemperature
            // 
            this.cbAirOutletTemperature.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAirOutletTemperature.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbAirOutletTemperature.FormattingEnabled = true;
            this.cbAirOutletTemperature.Location = new System.Drawing.Point(191, 17);
            this.cbAirOutletTemperature.Name = "cbAirOutletTemperature";
            this.cbAirOutletTemperature.Size = new System.Drawing.Size(88, 21);
            this.cbAirOutletTemperature.TabIndex = 1;
            this.cbAirOutletTemperature.SelectedIndexChanged += new System.EventHandler(this.cbAirOutletTemperature_SelectedIndexChanged);
            // 
            // lblInstallationCondition
            // 
            this.lblInstallationCondition.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblInstallationCondition.Location = new System.Drawing.Point(6, 51);
            this.lblInstallationCondition.Name = "lblInstallationCondition";
            this.lblInstallationCondition.Size = new System.Drawing.Size(174, 13);
            this.lblInstallationCondition.TabIndex = 3;
            this.lblInstallationCondition.Text = "XInstallationCondition";
            // 
            // lblAirOutletTemperature
            // 
            this.lblAirOutletTemperature.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblAirOutletTemperature.Location = new System.Drawing.Point(6, 20);
            this.lblAirOutletTemperature.Name = "lblAirOutletTemperature";
            this.lblAirOutletTemperature.Size = new System.Drawing.Size(174, 13);
            this.lblAirOutletTemperature.TabIndex = 0;
            this.lblAirOutletTemperature.Text = "XAirOutletTemperature";
            // 
            // IUsConditionsTabPage
            // 
            this.IUsConditionsTabPage.Controls.Add(this.gbUnitConditions);
            this.IUsConditionsTabPage.Name = "IUsConditionsTabPage";
            this.IUsConditionsTabPage.Size = new System.Drawing.Size(632, 558);
            this.IUsConditionsTabPage.Text = "xtraIUsConditions";
            // 
            // gbUnitConditions
            // 
            this.gbUnitConditions.Controls.Add(this.rdUseIndoorTempoeratures);
            this.gbUnitConditions.Controls.Add(this.rdUseSystemOrRoomTempoeratures);
            this.gbUnitConditions.Controls.Add(this.txtCoolingDB);
            this.gbUnitConditions.Controls.Add(this.lblHeatingDBUnit);
            this.gbUnitConditions.Controls.Add(this.lbCoolingDB);
            this.gbUnitConditions.Controls.Add(this.lblCoolingRHUnit);
            this.gbUnitConditions.Controls.Add(this.lblCoolingDBUnit);
            this.gbUnitConditions.Controls.Add(this.txtCoolingRh);
            this.gbUnitConditions.Controls.Add(this.lbHeating);
            this.gbUnitConditions.Controls.Add(this.lbCooling);
            this.gbUnitConditions.Controls.Add(this.lbCoolingRH);
            this.gbUnitConditions.Controls.Add(this.txtHeatingDB);
            this.gbUnitConditions.Controls.Add(this.lbHeatingDB);
            this.gbUnitConditions.Location = new System.Drawing.Point(7, 3);
            this.gbUnitConditions.Name = "gbUnitConditions";
            this.gbUnitConditions.Size = new System.Drawing.Size(614, 130);
            this.gbUnitConditions.TabIndex = 7;
            this.gbUnitConditions.TabStop = false;
            // 
            // rdUseIndoorTempoeratures
            // 
            this.rdUseIndoorTempoeratures.AutoEllipsis = true;
            this.rdUseIndoorTempoeratures.Location = new System.Drawing.Point(6, 42);
            this.rdUseIndoorTempoeratures.Name = "rdUseIndoorTempoeratures";
            this.rdUseIndoorTempoeratures.Size = new System.Drawing.Size(602, 17);
            this.rdUseIndoorTempoeratures.TabIndex = 1;
            this.rdUseIndoorTempoeratures.TabStop = true;
            this.rdUseIndoorTempoeratures.Text = "XUseSystemOrSpecifyTempoeratures";
            this.rdUseIndoorTempoeratures.UseVisualStyleBackColor = true;
            this.rdUseIndoorTempoeratures.CheckedChanged += new System.EventHandler(this.OnUseSystemOrSpecifyTempoeraturesCheckedChanged);
            // 
            // rdUseSystemOrRoomTempoeratures
            // 
            this.rdUseSystemOrRoomTempoeratures.AutoEllipsis = true;
            this.rdUseSystemOrRoomTempoeratures.Location = new System.Drawing.Point(6, 19);
            this.rdUseSystemOrRoomTempoeratures.Name = "rdUseSystemOrRoomTempoeratures";
            this.rdUseSystemOrRoomTempoeratures.Size = new System.Drawing.Size(602, 17);
            this.rdUseSystemOrRoomTempoeratures.TabIndex = 0;
            this.rdUseSystemOrRoomTempoeratures.TabStop = true;
            this.rdUseSystemOrRoomTempoeratures.Text = "XUseSystemOrRoomTempoeratures";
            this.rdUseSystemOrRoomTempoeratures.UseVisualStyleBackColor = true;
            this.rdUseSystemOrRoomTempoeratures.CheckedChanged += new System.EventHandler(this.OnUseSystemOrRoomTempoeraturesCheckedChanged);
            // 
            // txtCoolingDB
            // 
            this.txtCoolingDB.Location = new System.Drawing.Point(126, 70);
            this.txtCoolingDB.Name = "txtCoolingDB";
            this.txtCoolingDB.Size = new System.Drawing.Size(36, 20);
            this.txtCoolingDB.TabIndex = 4;
            this.txtCoolingDB.Validated += new System.EventHandler(this.OnCoolingDbValidating);
            // 
            // lblHeatingDBUnit
            // 
            this.lblHeatingDBUnit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblHeatingDBUnit.Location = new System.Drawing.Point(263, 71);
            this.lblHeatingDBUnit.Name = "lblHeatingDBUnit";
            this.lblHeatingDBUnit.Size = new System.Drawing.Size(27, 19);
            this.lblHeatingDBUnit.TabIndex = 7;
            this.lblHeatingDBUnit.Text = "%";
            // 
            // lbCoolingDB
            // 
            this.lbCoolingDB.AutoEllipsis = true;
            this.lbCoolingDB.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbCoolingDB.Location = new System.Drawing.Point(104, 71);
            this.lbCoolingDB.Name = "lbCoolingDB";
            this.lbCoolingDB.Size = new System.Drawing.Size(25, 19);
            this.lbCoolingDB.TabIndex = 3;
            this.lbCoolingDB.Text = "@DB";
            // 
            // lblCoolingRHUnit
            // 
            this.lblCoolingRHUnit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblCoolingRHUnit.Location = new System.Drawing.Point(168, 97);
            this.lblCoolingRHUnit.Name = "lblCoolingRHUnit";
            this.lblCoolingRHUnit.Size = new System.Drawing.Size(16, 19);
            this.lblCoolingRHUnit.TabIndex = 11;
            this.lblCoolingRHUnit.Text = "°C";
            // 
            // lblCoolingDBUnit
            // 
            this.lblCoolingDBUnit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblCoolingDBUnit.Location = new System.Drawing.Point(168, 71);
            this.lblCoolingDBUnit.Name = "lblCoolingDBUnit";
            this.lblCoolingDBUnit.Size = new System.Drawing.Size(16, 19);
            this.lblCoolingDBUnit.TabIndex = 5;
            this.lblCoolingDBUnit.Text = "°C";
            // 
            // txtCoolingRh
            // 
            this.txtCoolingRh.Location = new System.Drawing.Point(221, 70);
            this.txtCoolingRh.Name = "txtCoolingRh";
            this.txtCoolingRh.Size = new System.Drawing.Size(36, 20);
            this.txtCoolingRh.TabIndex = 6;
            this.txtCoolingRh.Validating += new System.ComponentModel.CancelEventHandler(this.OnCoolingRhValidating);
            // 
            // lbHeating
            // 
            this.lbHeating.AutoEllipsis = true;
            this.lbHeating.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbHeating.Location = new System.Drawing.Point(6, 97);
            this.lbHeating.Name = "lbHeating";
            this.lbHeating.Size = new System.Drawing.Size(55, 19);
            this.lbHeating.TabIndex = 8;
            this.lbHeating.Text = "@Heating";
            // 
            // lbCooling
            // 
            this.lbCooling.AutoEllipsis = true;
            this.lbCooling.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbCooling.Location = new System.Drawing.Point(6, 71);
            this.lbCooling.Name = "lbCooling";
            this.lbCooling.Size = new System.Drawing.Size(55, 19);
            this.lbCooling.TabIndex = 2;
            this.lbCooling.Text = "@Cooling";
            // 
            // lbCoolingRH
            // 
            this.lbCoolingRH.AutoEllipsis = true;
            this.lbCoolingRH.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbCoolingRH.Location = new System.Drawing.Point(199, 71);
            this.lbCoolingRH.Name = "lbCoolingRH";
            this.lbCoolingRH.Size = new System.Drawing.Size(25, 19);
            this.lbCoolingRH.TabIndex = 3;
            this.lbCoolingRH.Text = "@RH";
            // 
            // txtHeatingDB
            // 
            this.txtHeatingDB.Location = new System.Drawing.Point(126, 96);
            this.txtHeatingDB.Name = "txtHeatingDB";
            this.txtHeatingDB.Size = new System.Drawing.Size(36, 20);
            this.txtHeatingDB.TabIndex = 10;
            this.txtHeatingDB.Validating += new System.ComponentModel.CancelEventHandler(this.OnHeatingDbValidating);
            // 
            // lbHeatingDB
            // 
            this.lbHeatingDB.AutoEllipsis = true;
            this.lbHeatingDB.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbHeatingDB.Location = new System.Drawing.Point(104, 97);
            this.lbHeatingDB.Name = "lbHeatingDB";
            this.lbHeatingDB.Size = new System.Drawing.Size(25, 19);
            this.lbHeatingDB.TabIndex = 9;
            this.lbHeatingDB.Text = "@DB";
            // 
            // btnApplyAndAddOther
            // 
            this.btnApplyAndAddOther.Location = new System.Drawing.Point(328, 623);
            this.btnApplyAndAddOther.Name = "btnApplyAndAddOther";
            this.btnApplyAndAddOther.Size = new System.Drawing.Size(121, 23);
            this.btnApplyAndAddOther.TabIndex = 12;
            this.btnApplyAndAddOther.Text = "@Apply and add other";
            this.btnApplyAndAddOther.Click += new System.EventHandler(this.OnApplyAndAddOtherClick);
            // 
            // checkEditFreshAirIntakeMode
            // 
            this.checkEditFreshAirIntakeMode.Enabled = false;
            this.checkEditFreshAirIntakeMode.Location = new System.Drawing.Point(14, 562);
            this.checkEditFreshAirIntakeMode.Name = "checkEditFreshAirIntakeMode";
            this.checkEditFreshAirIntakeMode.Properties.Caption = "@Fresh Air Intake Mode";
            this.checkEditFreshAirIntakeMode.Size = new System.Drawing.Size(325, 19);
            this.checkEditFreshAirIntakeMode.TabIndex = 11;
            this.checkEditFreshAirIntakeMode.CheckedChanged += new System.EventHandler(this.chkFreshAirIntakeMode_CheckedChanged);
            // 
            // TfrmIndoorDetails
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(637, 658);
            this.Controls.Add(this.btnApplyAndAddOther);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.ribbonControl1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TfrmIndoorDetails";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Indoor Unit Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnTfrmIndoorDetailsClosing);
            ((System.ComponentModel.ISupportInitialize)(this.cboFloorList.Properties)).EndInit();
            this.groupIDU.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboFanSpeed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboModels.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboType.Properties)).EndInit();
            this.groupLocation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbUnitName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboRoomList.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbIndoorUnitNo.Properties)).EndInit();
            this.groupElevation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbElevation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.relativeElevationTextBox.Properties)).EndInit();
            this.groupRemote.ResumeLayout(false);
            this.groupRemote.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboPanelSelection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboRemoteSensor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSubWirelessType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboMainWirelessType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSubRemote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMainRemote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFsmInterfaceAdaptor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSchedTimer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSubModel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboZones.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboMainModel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkT10.Properties)).EndInit();
            this.groupPipeLength.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbPipeLength.Properties)).EndInit();
            this.gbUnitInfo.ResumeLayout(false);
            this.gbUnitInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.grpOffCoil.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbOffCoil.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOffCoil.Properties)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkExpansionValve.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRapValve.Properties)).EndInit();
            this.AhuTabPage.ResumeLayout(false);
            this.pnWinterIndoor.ResumeLayout(false);
            this.pnWinterIndoor.PerformLayout();
            this.gbDimensionsOfAhuKit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbAhuLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAhuWitdth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAhuHeight.Properties)).EndInit();
            this.pnSummerOutdoor.ResumeLayout(false);
            this.pnSummerOutdoor.PerformLayout();
            this.gbOtherParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.insideVolumeOfHeatExchangerTb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.insideDiameterTb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AirVolumeOfAhuTb.Properties)).EndInit();
            this.grpAhuElectricalParameter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.runningCurrentTb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputPowerTb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fusedIsolatorTb.Properties)).EndInit();
            this.perUnitAhuGrbx.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ahuFrontAreaTb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberOfStepsTb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberOfPathsTb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.distanceBetweenTubeSheetsTb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberOfRowsTb.Properties)).EndInit();
            this.WheTabPage.ResumeLayout(false);
            this.perUnitWheGrbx.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.heatingTb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.coolingTb.Properties)).EndInit();
            this.AirCurtainTabPage.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.IUsConditionsTabPage.ResumeLayout(false);
            this.gbUnitConditions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtCoolingDB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCoolingRh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeatingDB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFreshAirIntakeMode.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
