/*
 * Edits one indoor unit in a dialog. The constructor copies the indoor view model's values into
 * the general, AHU, Whe, air-curtain and temperature controls, in a fixed order, and then keeps a
 * snapshot of the values the dialog opened with. The zone, duty, type and model helpers read the
 * indoor view model, its system and the project, and fill combo boxes and labels from them. The
 * helpers keep no state between calls. Closing by any route other than an OK result runs Cancel.
 */
namespace LanriDor
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Linq;
	using System.Windows.Forms;
	using Vrf.Core;
	using LanriDor.Classes;
	using System.Collections;
	using Vrf.Persistence;
	using LanriDor.Properties;
	using System.Globalization;
    using DevExpress.XtraEditors;
    using Vrf.Report;
    using LanriDor.Forms;
    using DevExpress.Utils;
    using Vrf.Presentation.Presenters;
    using Vrf.Presentation;
    using Vrf.Presentation.ViewModels;
    using LanriDor.Wizard;


    public partial class TfrmIndoorDetails : System.Windows.Forms.Form
	{
		#region Members
		/// <summary>
		/// General error handler for the form. AHU input errors go to the separate _ahuErrorHandler
		/// instead.
		/// </summary>
		LanriDor.Classes.ErrorHandler _errorHandler = new ErrorHandler();
		/// <summary>
		/// Holds the shared DevExpress default tooltip controller, not an instance made for this
		/// form.
		/// </summary>
		private DevExpress.Utils.ToolTipController defController = DevExpress.Utils.ToolTipController.DefaultController;
        /// <summary>
        /// These fields snapshot the unit's data, pipe length, elevation and off-coil temperature
        /// once the constructor's loading steps have run. They are readonly, so they are set only
        /// in the constructor.
        /// </summary>
        private readonly TSOIndoor _backupData;
        private readonly double _lengthBefore;
		private readonly double _heightBefore;
        /// <summary>
        /// Holds the off-coil temperature shown at open, parsed from the text box. It is null when
        /// the off-coil check box is cleared (empty text) or when the text does not parse.
        /// </summary>
        private readonly float? _offCoilTemperatureBefore;
        private readonly SystemViewModelBase _systemViewModel;

        /// <summary>
        /// Not readonly, because the LastAddedIndoor setter can replace it with another indoor view
        /// model after construction.
        /// </summary>
        private IIndoorViewModel _indoorViewModel;
        private bool _isNewlyCreatedIndoor;
        /// <summary>
        /// True only for a split system whose indoor has Data. It is fixed at construction.
        /// </summary>
        private readonly bool _isSplit;
		/// <summary>
		/// True only while the constructor runs; the constructor sets it false as its last step.
		/// </summary>
		private readonly bool _isFormLoad;

		// ahu part
		private const string CoolingControlName = "coolingTextbox";
		private const string HeatingControlName = "heatingTextbox";

		/// <summary>
		/// Static, so one instance is shared by every open form of this type. Each constructor
		/// replaces it.
		/// </summary>
		private static AhuCoilExplanation AhuCoilExplanation;

		private readonly ErrorHandler _ahuErrorHandler;
		/// <summary>
		/// Model name read once at construction. FindThisUnit selects the model entry whose model
		/// equals this value, so a later change to the view model's name does not affect that
		/// search.
		/// </summary>
		private readonly string _modelName;

        /// <summary>
        /// Copy of the unit's main and sub controllers, their models, both SpecialisedWireless
        /// values and the remote sensor model, as they were when the dialog opened.
        /// </summary>
        private IndoorUnitControls _controllers;
        
        private object _cboMainControllerCachedValue;
        private object _cboSubControllerCachedValue;
        private object _comboMainModelCachedValue;
        private object _comboSubModelCachedValue;

		private bool _onIndoorModelChanged;
        private bool _onIndoorTypeChanged;

        private const string ComboBoxProjectRooms = "Project rooms";
        private const string ComboBoxSystemRooms = "System rooms";
        private const string SomeSpace = "    ";
        /// <summary>
        /// Placeholder room built once per form. Its name comes from translated string 457 and it
        /// is flagged NotSelected.
        /// </summary>
        private readonly RoomViewModel _notSpecifiedRoomValue;

        #endregion

        #region Designer members
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private System.Windows.Forms.GroupBox groupIDU;
        private DevExpress.XtraEditors.LabelControl lbIndoorUnitModel;
        private DevExpress.XtraEditors.ComboBoxEdit cboModels;
        private DevExpress.XtraEditors.LabelControl lbIndoorUnitType;
        private DevExpress.XtraEditors.ComboBoxEdit cboType;
        private System.Windows.Forms.GroupBox groupLocation;
        private DevExpress.XtraEditors.SimpleButton btnRoomManagement;
        private DevExpress.XtraEditors.ComboBoxEdit cboRoomList;
        private DevExpress.XtraEditors.LabelControl lbRoomName;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.TextEdit tbIndoorUnitNo;
        private DevExpress.XtraEditors.LabelControl lbIndoorUnitNumber;
        private System.Windows.Forms.GroupBox groupElevation;
        private DevExpress.XtraEditors.LabelControl lbIDUElevation;
        private DevExpress.XtraEditors.TextEdit tbElevation;
        private System.Windows.Forms.GroupBox groupRemote;
        private System.Windows.Forms.GroupBox groupPipeLength;
        private DevExpress.XtraEditors.LabelControl lbPipeLength;
        private DevExpress.XtraEditors.TextEdit tbPipeLength;
        private DevExpress.XtraEditors.CheckEdit chkT10;
        private DevExpress.XtraEditors.ComboBoxEdit cboMainRemote;
        private DevExpress.XtraEditors.ComboBoxEdit comboMainModel;
        private DevExpress.XtraEditors.ComboBoxEdit cboSubRemote;
        private DevExpress.XtraEditors.ComboBoxEdit comboSubModel;
        private DevExpress.XtraEditors.LabelControl lbSub;
        private DevExpress.XtraEditors.LabelControl lbMain;
        private System.Windows.Forms.GroupBox gbUnitInfo;
        private DevExpress.XtraEditors.LabelControl lbNominalHeating;
        private DevExpress.XtraEditors.LabelControl lbCorrectedHeating;
        private DevExpress.XtraEditors.LabelControl lbCorrectedSensible;
        private DevExpress.XtraEditors.LabelControl lbCorrectedCooling;
        private DevExpress.XtraEditors.LabelControl lbUnitHorsepower;
        private DevExpress.XtraEditors.LabelControl lbNominalCooling;
        private DevExpress.XtraEditors.LabelControl lbNominalHeatingValue;
        private DevExpress.XtraEditors.LabelControl lbNominalCoolingValue;
        private DevExpress.XtraEditors.LabelControl lbHorsepower;
        private DevExpress.XtraEditors.LabelControl lbCorrectedSensibleValue;
        private DevExpress.XtraEditors.LabelControl lbCorrectedHeatingValue;
        private DevExpress.XtraEditors.LabelControl lbCorrectedCoolingValue;
        private DevExpress.XtraEditors.LabelControl lbDistributedSensibleValue;
        private DevExpress.XtraEditors.LabelControl lbDistributedHeatingValue;
        private DevExpress.XtraEditors.LabelControl lbDistributedCoolingValue;
        private DevExpress.XtraEditors.LabelControl lbDistribHeatingLabel;
        private DevExpress.XtraEditors.LabelControl lbDistribSensibleLabel;
        private DevExpress.XtraEditors.LabelControl lbDistribCoolingLabel;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private System.Windows.Forms.GroupBox grpOffCoil;
        private DevExpress.XtraEditors.TextEdit tbOffCoil;
        private DevExpress.XtraEditors.LabelControl lbOffCoil;
        private DevExpress.XtraEditors.CheckEdit chkOffCoil;
        private DevExpress.XtraEditors.LabelControl lbFanSpeed;
        private DevExpress.XtraEditors.ComboBoxEdit comboFanSpeed;
        private DevExpress.XtraEditors.LabelControl lbElevationNote;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rdExtension;
        private System.Windows.Forms.RadioButton rdInstallation;
        private DevExpress.XtraEditors.SimpleButton btnSchedule;
        private System.Windows.Forms.ToolTip toolIDUNumber;
        private System.Windows.Forms.Label lbIDUError;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.LabelControl lbZones;
        private DevExpress.XtraEditors.ComboBoxEdit cboZones;
        private DevExpress.XtraEditors.LabelControl lbWirelessType1;
        private DevExpress.XtraEditors.ComboBoxEdit comboSubWirelessType;
        private DevExpress.XtraEditors.LabelControl lbWirelessType2;
        private DevExpress.XtraEditors.ComboBoxEdit comboMainWirelessType;
        private DevExpress.XtraEditors.CheckEdit chkSchedTimer;
        private DevExpress.XtraEditors.CheckEdit chkFsmInterfaceAdaptor;
        private DevExpress.XtraEditors.CheckEdit chkExpansionValve;
        /// <summary>
        /// Public, unlike the other designer controls, so code outside the form can reach the tab
        /// control.
        /// </summary>
        public DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage tabGeneral;
        private DevExpress.XtraTab.XtraTabPage AhuTabPage;
        private DevExpress.XtraTab.XtraTabPage WheTabPage;
        private DevExpress.XtraEditors.LabelControl runningCurrent;
        private DevExpress.XtraEditors.TextEdit fusedIsolatorTb;
        private DevExpress.XtraEditors.LabelControl fusedIsolator;
        private DevExpress.XtraEditors.TextEdit inputPowerTb;
        private DevExpress.XtraEditors.LabelControl inputPower;
        private DevExpress.XtraEditors.TextEdit runningCurrentTb;
        private DevExpress.XtraEditors.LabelControl wat;
        private DevExpress.XtraEditors.LabelControl am2;
        private DevExpress.XtraEditors.LabelControl am1;
        private DevExpress.XtraEditors.TextEdit insideDiameterTb;
        private DevExpress.XtraEditors.LabelControl insideDiameter;
        private DevExpress.XtraEditors.TextEdit coolingTb;
        private DevExpress.XtraEditors.LabelControl cooling;
        private DevExpress.XtraEditors.TextEdit heatingTb;
        private DevExpress.XtraEditors.LabelControl heating;
        private System.Windows.Forms.GroupBox grpAhuElectricalParameter;
        private DevExpress.XtraEditors.LabelControl insideMetricUnit;
        private System.Windows.Forms.GroupBox perUnitWheGrbx;
        private DevExpress.XtraEditors.LabelControl heatingTempUnit;
        private DevExpress.XtraEditors.LabelControl coolingTempUnit;
        private System.Windows.Forms.RadioButton rdoUseDefaultParameters;
        private System.Windows.Forms.RadioButton rdoUseCustomParameters;
        private System.Windows.Forms.RadioButton rdoUseFreshAirForAHU;
        private System.Windows.Forms.RadioButton rdoUseRoomAirForAHU;
        private DevExpress.XtraEditors.LabelControl lbAirVolumeOfAhu;
        private DevExpress.XtraEditors.TextEdit AirVolumeOfAhuTb;
        private DevExpress.XtraEditors.LabelControl lblm3h;
        private System.Windows.Forms.GroupBox gbOtherParameters;
        private System.Windows.Forms.GroupBox gbDimensionsOfAhuKit;
        private DevExpress.XtraEditors.LabelControl lblAhuLength;
        private DevExpress.XtraEditors.TextEdit tbAhuLength;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lblAhuWidth;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit tbAhuWitdth;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl lblAhuHeight;
        private DevExpress.XtraEditors.TextEdit tbAhuHeight;
        private DevExpress.XtraEditors.SimpleButton btnFloorManagement;
        private DevExpress.XtraEditors.ComboBoxEdit cboFloorList;
        private DevExpress.XtraEditors.LabelControl lbFloorName;
        private DevExpress.XtraEditors.LabelControl relativeElevationLabel;
        private DevExpress.XtraEditors.TextEdit relativeElevationTextBox;
        private System.Windows.Forms.Panel pnSummerOutdoor;
        private System.Windows.Forms.Panel pnWinterIndoor;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl lbTemperature1;
        private DevExpress.XtraEditors.LabelControl lbSummerOutdoorDb;
        private System.Windows.Forms.LinkLabel lkbSummerOutdoorDB;
        private DevExpress.XtraEditors.LabelControl lbTemperature3;
        private System.Windows.Forms.LinkLabel lkbSummerIndoorDb;
        private DevExpress.XtraEditors.LabelControl lbSummerIndoorWb;
        private DevExpress.XtraEditors.LabelControl lbTemperature2;
        private System.Windows.Forms.LinkLabel lkbSummerIndoorWb;
        private DevExpress.XtraEditors.LabelControl lbTemperature6;
        private System.Windows.Forms.LinkLabel lkbWinterIndoorDb;
        private DevExpress.XtraEditors.LabelControl lbWinterIndoorDb;
        private DevExpress.XtraEditors.LabelControl lbTemperature5;
        private System.Windows.Forms.LinkLabel lkbWinterOutdoorWb;
        private DevExpress.XtraEditors.LabelControl lbWinterOutdoorWb;
        private System.Windows.Forms.LinkLabel lkbWinterOutdoorDb;
        private DevExpress.XtraEditors.LabelControl lbTemperature4;
        private DevExpress.XtraEditors.LabelControl lbSummerIndoor;
        private DevExpress.XtraEditors.LabelControl lbSummerOutdoor;
        private DevExpress.XtraEditors.LabelControl lbWinterOutdoor;
        private DevExpress.XtraEditors.LabelControl lbWinterIndoor;
        private DevExpress.XtraEditors.LabelControl lbTemperatureHeating;
        private DevExpress.XtraEditors.LabelControl lbTemperatureCooling;
        private System.Windows.Forms.GroupBox perUnitAhuGrbx;
        private System.Windows.Forms.Label lblAhuDisclaimer;
        private System.Windows.Forms.Button btnShowHelp;
        private DevExpress.XtraEditors.LabelControl lengthMetricUnit;
        private DevExpress.XtraEditors.TextEdit numberOfStepsTb;
        private DevExpress.XtraEditors.LabelControl numberOfSteps;
        private DevExpress.XtraEditors.LabelControl distanceBetweenTubeSheets;
        private DevExpress.XtraEditors.TextEdit numberOfPathsTb;
        private DevExpress.XtraEditors.TextEdit distanceBetweenTubeSheetsTb;
        private DevExpress.XtraEditors.TextEdit numberOfRowsTb;
        private DevExpress.XtraEditors.LabelControl numberOfPaths;
        private System.Windows.Forms.Button btnResetToDefault;
        private DevExpress.XtraEditors.LabelControl lblAhuFrontArea;
        private DevExpress.XtraEditors.LabelControl numberOfRows;
        private DevExpress.XtraEditors.LabelControl areaMetricUnit;
        private DevExpress.XtraTab.XtraTabPage IUsConditionsTabPage;
        private System.Windows.Forms.GroupBox gbUnitConditions;
        private DevExpress.XtraEditors.LabelControl lblCoolingRHUnit;
        private DevExpress.XtraEditors.LabelControl lblCoolingDBUnit;
        private DevExpress.XtraEditors.LabelControl lbCoolingDB;
        private DevExpress.XtraEditors.TextEdit txtHeatingDB;
        private DevExpress.XtraEditors.LabelControl lbHeatingDB;
        private DevExpress.XtraEditors.TextEdit txtCoolingDB;
        private DevExpress.XtraEditors.LabelControl lblHeatingDBUnit;
        private DevExpress.XtraEditors.TextEdit txtCoolingRh;
        private DevExpress.XtraEditors.LabelControl lbCoolingRH;
        private DevExpress.XtraEditors.LabelControl lbCooling;
        private DevExpress.XtraEditors.LabelControl lbHeating;
        private System.Windows.Forms.RadioButton rdUseIndoorTempoeratures;
        private System.Windows.Forms.RadioButton rdUseSystemOrRoomTempoeratures;
        private DevExpress.XtraTab.XtraTabPage AirCurtainTabPage;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.LabelControl lblAirOutletTemperature;
        private DevExpress.XtraEditors.LabelControl lblInstallationCondition;
        private System.Windows.Forms.ComboBox cbAirOutletTemperature;
        private System.Windows.Forms.ComboBox cbInstallationCondition;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl lblAirCurtainInstallationConditionValue;
        private DevExpress.XtraEditors.CheckEdit checkEditRapValve;
        private DevExpress.XtraEditors.LabelControl lbUnitName;
        private DevExpress.XtraEditors.TextEdit tbUnitName;
        private DevExpress.XtraEditors.SimpleButton btnApplyAndAddOther;
        private DevExpress.XtraEditors.ComboBoxEdit comboRemoteSensor;
        private DevExpress.XtraEditors.LabelControl lbRemoteSensor;
        private DevExpress.XtraEditors.LabelControl InsideVolumeOfHeatExchangerM3;
        private DevExpress.XtraEditors.TextEdit insideVolumeOfHeatExchangerTb;
        private DevExpress.XtraEditors.LabelControl lbInsideVolumeOfHeatExchanger;
        private DevExpress.XtraEditors.TextEdit ahuFrontAreaTb;
        private DevExpress.XtraEditors.LabelControl lbPanelSelection;
        private DevExpress.XtraEditors.ComboBoxEdit comboPanelSelection;
        private DevExpress.XtraEditors.CheckEdit checkEditFreshAirIntakeMode;
        #endregion

        #region Constructor and Destructor
        public TfrmIndoorDetails(SystemViewModelBase systemViewModel, IIndoorViewModel indoorViewModel, bool isNewlyCreatedIndoor = false)
        {
            _isNewlyCreatedIndoor = isNewlyCreatedIndoor;
            // Marks the load phase. It is cleared at the end of the constructor, after every
            // control has been filled.
            _isFormLoad = true;
			InitializeComponent();
            base.Icon = Resources.AplIcon;

            _systemViewModel = systemViewModel;
            _indoorViewModel = indoorViewModel;
            _modelName = indoorViewModel.ModelName;

            // The fan speed is read before the loading calls below and written back after them.
            // Any change those calls make to it is therefore discarded before the fan speed list
            // is filled.
            int speed = _indoorViewModel.FanSpeed;

			// Separate handler for the AHU fields. AlwaysBlink with a rate of 400 keeps its error
			// icon blinking for as long as an error is shown.
			_ahuErrorHandler = new ErrorHandler
			{
				BlinkRate = 400,
				BlinkStyle = ErrorBlinkStyle.AlwaysBlink
			};
            _isSplit = _indoorViewModel.System.SplitSystem && (_indoorViewModel.Data != null);

            _notSpecifiedRoomValue = new RoomViewModel { RoomName = TSApplication.Instance.translator.getString(457), NotSelected = true };

		    _controllers = new IndoorUnitControls
		    {
                MainController = _indoorViewModel.MainController,
                MainControllerModel = _indoorViewModel.MainControllerModel,
                SpecialisedWirelessMain = _indoorViewModel.SpecialisedWirelessMain,
                SpecialisedWirelessSub = _indoorViewModel.SpecialisedWirelessSub,
                SubController = _indoorViewModel.SubController,
                SubControllerModel = _indoorViewModel.SubControllerModel,
                RemoteSensorModel = _indoorViewModel.RemoteSensorModel
		    };

            // LoadUnitTypes must run before FindThisUnit, because FindThisUnit searches the type
            // combo's items to select this unit's division and then its model.
            SetControlText();
            LoadUnitTypes();    //populate the combo-box
			FindThisUnit();
			//load ahu GUI
			LoadAhuParameters(false, true);
			//load Whe parameter
			LoadWheParameters(false);

			LoadAirCurtainParameters(false);

            this._backupData = indoorViewModel.Data;
            this._lengthBefore = indoorViewModel.PipeLength;
            this._heightBefore = indoorViewModel.Elevation;

            _indoorViewModel.FanSpeed = speed;
            float result;
            // Speeds 1, 2 and 3 map to translated strings 463, 465 and 466. Any other value,
            // including 0 or a negative number, falls to 464.
            switch ( _indoorViewModel.FanSpeed)
			{
                case 1:
                    this.populateFanSpeeds(TSApplication.Instance.translateString(463));
					break;
				case 2:
                    this.populateFanSpeeds(TSApplication.Instance.translateString(465));
					break;
				case 3:
                    this.populateFanSpeeds(TSApplication.Instance.translateString(466));
					break;
				default:
                    this.populateFanSpeeds(TSApplication.Instance.translateString(464));
					break;
			}

			this.updateCorrectedDuties();
			this.BuildAvailableZonesList();

            tbUnitName.Text = _indoorViewModel.UnitName;
			// Pipe length is shown with one or two decimals: 7 gives "7.0" and 7.25 gives "7.25",
			// using the current culture.
			tbPipeLength.Text = _indoorViewModel.PipeLength.ToString("0.0#");
			tbIndoorUnitNo.Text = _indoorViewModel.UnitNumber.ToString();
			tbOffCoil.Text = _indoorViewModel.OffCoilTemperature.ToString();
            chkOffCoil.Checked = _indoorViewModel.OffCoilTemperatureControl;
            // Installation is always the opposite of extension, so exactly one of the two radio
            // buttons starts checked.
            rdExtension.Checked = _indoorViewModel.IsExtension();
            rdInstallation.Checked = !rdExtension.Checked;
		    
            chkT10.Checked = _indoorViewModel.T10;
		    chkFsmInterfaceAdaptor.Checked = _indoorViewModel.InterfaceAdaptorForFsm;

		    chkSchedTimer.Checked = _indoorViewModel.ScheduleTimer;

            // groupBox3 starts locked for split and FsMulti systems. For an extension unit the
            // next check overrides this, whatever the system type: the group is enabled unless the
            // unit carries the ChildPair flag.
            this.groupBox3.Enabled = !_indoorViewModel.System.SplitSystem && !_indoorViewModel.System.FsMulti;

            if (_indoorViewModel.IsExtension())
		    {
                this.groupBox3.Enabled = !_indoorViewModel.ExtensionFlags.Contains(ExtensionFlags.ChildPair);
		    }

			// The off-coil text box and its label follow the check box state.
			this.tbOffCoil.Enabled = this.chkOffCoil.Checked;
			this.lbOffCoil.Enabled = this.chkOffCoil.Checked;

            this.chkExpansionValve.Enabled = _indoorViewModel.CanHaveExpansionValve;
            this.chkExpansionValve.Checked = _indoorViewModel.HasExpansionValve;

            // Only a stored value from 7 to 22 inclusive is kept. For example, 15 is shown as it
            // is, while 25 or 5 is replaced in the text by the model's DefaultOffCoilTemperature.
            // When the box is unchecked the text stays empty.
            if (this.chkOffCoil.Checked)
			{
                tbOffCoil.Text = ( _indoorViewModel.OffCoilTemperature >= 7.0 && _indoorViewModel.OffCoilTemperature <= 22.0 ) ? _indoorViewModel.OffCoilTemperature.ToString() : _indoorViewModel.Model.DefaultOffCoilTemperature.ToString();
			}
			else
			{
				tbOffCoil.Text = string.Empty;
			}

            // Parsed with the current culture, the same culture ToString used above. Empty text
            // yields null.
            _offCoilTemperatureBefore = float.TryParse(tbOffCoil.Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.CurrentCulture, out result) ? (float?)result : null;

            // Within a wire group only the master may change T10 and the Fsm interface adaptor.
            // Every other member sees both check boxes disabled.
            if (_indoorViewModel.HasGroup)
            {
                var isMaster = _indoorViewModel.WireGroup.IsMaster(_indoorViewModel);

                this.chkT10.Enabled = isMaster;
                this.chkFsmInterfaceAdaptor.Enabled = isMaster;
            }

            // FsMulti systems always disable T10, overriding the group rule above. They show the
            // adaptor only when the unit's data allows one; all other systems hide it.
            if (_indoorViewModel.System.FsMulti)
            {
                chkT10.Enabled = false;
				chkFsmInterfaceAdaptor.Visible = _indoorViewModel.Data.CanHaveInterfaceAdapter();
            }
            else
            {
                chkFsmInterfaceAdaptor.Visible = false;
            }

            // The radio choice depends only on whether the model defines DesignConditions, not on
            // the values LoadIndoorUnitTemperatures placed in the text boxes. The same flag
            // enables or disables the temperature controls.
            LoadIndoorUnitTemperatures();
		    var defaultTemperatureExist = _indoorViewModel.Model.DesignConditions != null;
            rdUseIndoorTempoeratures.Checked = defaultTemperatureExist;
            rdUseSystemOrRoomTempoeratures.Checked = !defaultTemperatureExist;
		    EnableDisableTemperatureControls(defaultTemperatureExist);

            //multi split add another button status
            this.btnApplyAndAddOther.Enabled = !systemViewModel.SplitSystem;

			// Rooms and floors are loaded before the model list; LoadFloors receives the unit's
			// current floor.
			LoadRooms();
			LoadFloors(_indoorViewModel.Floor);

            tbElevation.Text = _indoorViewModel.Elevation.ToString("0.0#");

            // The cast and the id access both run inside the try. With no type selected, or with
            // any failure in LoadModel, the user sees a message box and construction continues.
            try
            {
                LoadModel(((TSIndoorDivision)cboType.SelectedItem).id);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

			cboModels.Select();//I figure it is cleaner to do this

			//set name for textboxes
            coolingTb.Name = CoolingControlName;
            // The text boxes are renamed after InitializeComponent, so code that looks them up by
            // name finds these constants instead of the designer names.
            heatingTb.Name = HeatingControlName;

            // When the unit cannot have a Rap valve, the check box keeps its designer state and
            // the stored EnableRapValve flag is not shown.
            if (CanUnitHasRapValve())
            {
                checkEditRapValve.Enabled = true;
                checkEditRapValve.Checked = _indoorViewModel.EnableRapValve;
            }

            AhuCoilExplanation = new AhuCoilExplanation();
			//update AHU dimension and air volume
			CalculateAndUpdateAhuUnit(true);

			_isFormLoad = false;
        }
        #endregion
        #region Properties

        /// <summary>
        /// The setter ignores null and ignores the instance already held, so it only ever swaps in
        /// a different view model. The comparison is by reference, since interfaces cannot overload
        /// ==.
        /// </summary>
        public IIndoorViewModel LastAddedIndoor
        {
            get { return _indoorViewModel; }
            set 
            {
                if (value != null && value != _indoorViewModel) _indoorViewModel = value;
            }
        }

        /// <summary>
        /// These flags have private setters, so only this form can set them.
        /// </summary>
        public bool IsApplyAndAddOtherClicked { get; private set; }

        public bool IsSystemPropertiesChanged { get; private set; }

        /// <summary>
        /// Does nothing for units that are not air curtains. With resetToDefault in a split system,
        /// every indoor of the system gets suggested parameters, not just this one. Otherwise only
        /// this unit's model reloads its air-curtain data and default values. After that the two
        /// lists are bound and the unit's stored values are selected.
        /// </summary>
        private void LoadAirCurtainParameters(bool resetToDefault = false)
        {
            if(_indoorViewModel.IsAirCurtainUnit)
            {
                if(resetToDefault) 
                {
                    if (_systemViewModel.SplitSystem) 
                    {
                        foreach (IIndoorViewModel i in _systemViewModel.IndoorViewModels) 
                        {
                            i.SuggestParametersForPACiAirCurtainUnit(_systemViewModel);
                        }
                    } 
                    else 
                    {
                        _indoorViewModel.Model.LoadAirCurtainParameters();
                        _indoorViewModel.Model.SetDefaultAirCurtainValues();
                    }
                }
                
                // The lists are bound first and selected afterwards, because the selected item
                // must be an entry of the bound list.
                cbAirOutletTemperature.DataSource = _indoorViewModel.Model.AirCurtainNominalCapacities;
                cbAirOutletTemperature.DisplayMember = "ToString";
                cbInstallationCondition.DataSource = _indoorViewModel.Model.AirCurtainInstallationConditions;
                cbInstallationCondition.DisplayMember = "ToString";
                
                // First throws when no entry matches. The unit's stored outlet temperature and
                // installation condition must therefore each appear in the model's lists.
                cbAirOutletTemperature.SelectedItem = _indoorViewModel.Model.AirCurtainNominalCapacities.First(c => c.AirOutletTemperature == _indoorViewModel.AirOutletTemperature);
                cbInstallationCondition.SelectedItem = _indoorViewModel.Model.AirCurtainInstallationConditions.First(c => c.InstallationCondition == _indoorViewModel.AirCurtainInstallationCondition);
                // Shown with one decimal in the current culture; for example, 2 appears as "2.0"
                // or "2,0".
                lblAirCurtainInstallationConditionValue.Text = _indoorViewModel.Model.AirCurtainInstallationConditionValue.ToString("F1", CultureInfo.CurrentCulture);
            }
        }

        #endregion

        #region destructor and close

        protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// Any real close, such as the window X, Alt+F4 or closing through the application,
			// runs Cancel and rolls back the edits; OK and apply have accepted them (Mono closes a
			// dialog ended by its DialogResult as the user's close).
			if (e.CloseReason != CloseReason.None && DialogResult != DialogResult.OK)
			{
				this.Cancel();
			}

			// The base call still raises FormClosing for any subscribers after Cancel has run.
			base.OnFormClosing(e);
		}
        #endregion

        #region Private methods
        /// <summary>
        /// Index 0 is a plain string entry from translated string 524; every later entry is a
        /// TControlZone. Each system controller adds four zones, numbered 1 to 4, with displayID
        /// set to its one-based position among the system controllers. For example, with two system
        /// controllers the list has 9 items, and the second controller's zone 3 sits at index 1 + 4
        /// + 2 = 7.
        /// </summary>
        private void BuildAvailableZonesList()
        {
            this.cboZones.Properties.Items.Clear();
            this.cboZones.Properties.Items.Add(TSApplication.Instance.translator.getString(524));

            ArrayList systemControllers = new ArrayList();
            for (int i = 0; i < _indoorViewModel.System.Project.ProjectControllers.Count; i++)//find all the system controllers
            {
                // Every project controller must be a TSystemController, or this cast throws. Only
                // those whose SCtype is systemController are kept.
                TSystemController sc = (TSystemController)_indoorViewModel.System.Project.ProjectControllers[i];
                if (sc.SCtype == (int)ControlTypeEnum.systemController)
                {
                    systemControllers.Add(sc);
                }
            }

            for (int i = 0; i < systemControllers.Count; i++) //loop throught the avalible controllers
            {
                TSystemController sc = (TSystemController)(systemControllers[i]);

                // k runs from 1 to 4, so each system controller gets exactly four zones.
                for (int k = 1; k < 5; k++)//zone number
                {
                    TControlZone zone = new TControlZone();
                    zone.controlID = sc.ControllerID;//generic ID
                    zone.displayID = i + 1; //display id
                    zone.zoneID = k;

                    this.cboZones.Properties.Items.Add(zone);
                }
            }

            // The loop starts at 1 to skip the string entry, which the TControlZone cast would
            // reject. It does not stop on a match, so if several zones match, the last one is
            // selected.
            for (int i = 1; i < this.cboZones.Properties.Items.Count; i++)
            {
                TControlZone zone = (TControlZone)(this.cboZones.Properties.Items[i]);
                if (zone.controlID == _indoorViewModel.ZoneControllerId && zone.zoneID == _indoorViewModel.ZoneId)// find the matching zone
                {
                    this.cboZones.SelectedIndex = i;
                }
            }
            // No match leaves the selection at -1, so the selection falls back to the string entry
            // at index 0.
            if (this.cboZones.SelectedIndex == -1)
            {
                this.cboZones.SelectedIndex = 0; //nothing
            }
        }

        /// <summary>
        ///  Update CorrectedDuties
        /// </summary>
        private void updateCorrectedDuties()
        {
            // Cooling-only depends only on the first outdoor model. With no outdoors at all, the
            // unit is treated as able to heat.
            bool coolingOnly = false;
            if (_indoorViewModel.System.Model.Outdoors.Count > 0)
            {
                OutdoorModel m = _indoorViewModel.System.Model.Outdoors[0];
                if (TSApplication.Instance.TALVATOData.isOutdoorCoolingOnly(m.ModelName))
                {
                    coolingOnly = true;
                }
            }
            // For cooling-only systems the heating labels are hidden and their value texts are set
            // to empty strings.
            this.lbCorrectedHeating.Visible = !coolingOnly;
            this.lbDistribHeatingLabel.Visible = !coolingOnly;
            // Duties are shown with two decimals; for example, 3.456 becomes "3.46 kW".
            this.lbCorrectedCoolingValue.Text = string.Format("{0:0.00} kW", _indoorViewModel.CorrectedCooling);
            this.lbCorrectedHeatingValue.Text = coolingOnly? "" : string.Format("{0:0.00} kW", _indoorViewModel.CorrectedHeating);
            // A zero or negative sensible duty shows translated string 480 instead of a number.
            this.lbCorrectedSensibleValue.Text = _indoorViewModel.CorrectedSensible <= 0 ? TSApplication.Instance.translateString(480) : string.Format("{0:0.00} kW", _indoorViewModel.CorrectedSensible);

            this.lbDistributedCoolingValue.Text = string.Format("{0:0.00} kW", _indoorViewModel.DistributedCooling);
            this.lbDistributedHeatingValue.Text = coolingOnly ? "" : string.Format("{0:0.00} kW", _indoorViewModel.DistributedHeating);

            // Split systems always show string 480 for the distributed sensible duty, whatever its
            // value.
            if (_indoorViewModel.System.SplitSystem)
            {
                this.lbDistributedSensibleValue.Text = TSApplication.Instance.translateString(480);
            }
            else
            {
                this.lbDistributedSensibleValue.Text = _indoorViewModel.DistributedSensible <= 0 ? TSApplication.Instance.translateString(480) : string.Format("{0:0.00} kW", _indoorViewModel.DistributedSensible);
            }
        }

        ///
        /// <summary>
        /// Find the unit under work so that the correct unit to be displayed
        /// </summary>
        /// 
        private void FindThisUnit()
        {
            // Requires _indoorViewModel.Data to be set. Selects the first type whose id equals the
            // unit's division id; with no match, the type selection stays as it was.
            for (int i = 0; i < this.cboType.Properties.Items.Count; i++)
            {
                if (((TSIndoorDivision)this.cboType.Properties.Items[i]).id == _indoorViewModel.Data.division.id)
                {
					this.cboType.SelectedIndex = i;
					break;
                }
            }

			// Then selects the first model whose model string equals _modelName. The return stops
			// the search at that match, and no match leaves the model selection unchanged.
			for (int i = 0; i < this.cboModels.Properties.Items.Count; i++)
			{
				if (((TSOIndoor)this.cboModels.Properties.Items[i]).model == this._modelName)
				{
					this.cboModels.SelectedIndex = i;
					return;
				}
			}
        }

	    #endregion
    }
}
