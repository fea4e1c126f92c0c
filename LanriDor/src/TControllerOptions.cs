/*
 * Edits the input and output option flags of a system controller in a dialog. The constructor
 * stores the controller and application, builds the controls, shows the indoor or outdoor panel by
 * controller type and fills its check boxes from controller.controlOptions, then sets captions
 * through the application's translator. Ok copies the boxes of the shown group back into
 * controller.controlOptions and closes with DialogResult.OK. Cancel closes through its designer
 * DialogResult of Cancel and writes nothing back. For the two handled types, a missing options
 * object is created during construction, so it stays assigned even after Cancel.
 */
using System;
using System.Windows.Forms;

namespace LanriDor
{
    public partial class TControllerOptions : Form
    {
        /// <summary>
        /// Source of the translator used for every caption; SetControllerOptions and SetText
        /// dereference it, so it must not be null.
        /// </summary>
        private TSApplication talvatoApp = null;
        /// <summary>
        /// The controller whose controlOptions are read on construction and written on Ok.
        /// </summary>
        public TSystemController controller = null;

        public TControllerOptions(TSystemController controller, TSApplication talvatoApplication)
        {
            this.controller = controller;
            this.talvatoApp = talvatoApplication;

            // Must run before SetControllerOptions and SetText, because both touch controls that
            // only exist after this call.
            InitializeComponent();

            this.Icon = Properties.Resources.AplIcon;
            SetControllerOptions();
            SetText();

        }

        /// <summary>
        /// Fills one flag group by type: the indoor type sets the i* flags into the indoor panel's
        /// boxes, and any other type sets the o* flags into the outdoor boxes. controlOptions must
        /// already be non-null.
        /// </summary>
        void LoadOptions()
        {
            if (controller.SCtype == eSCType.INDOOR_SER_PAR )
            {
                this.chkInputAllOnOff.Checked = controller.controlOptions.iInputAllOnOffPulse;
                this.chkInputAllLocal.Checked = controller.controlOptions.iInputAllProhibit;
                this.chkInputLocalProhibit.Checked = controller.controlOptions.iInputLocalProhibit;
                this.chkInputOnOff.Checked = controller.controlOptions.iInputOnOffPulse;
                this.chkInputTmpSetting.Checked = controller.controlOptions.iInputTempSetting;

                this.chkOutputAllOnOff.Checked = controller.controlOptions.iOutputAllOnOff;
                this.chkOutputOn.Checked = controller.controlOptions.iOutputOnAlarm;
                this.chkOutputRoomtemp.Checked = controller.controlOptions.iOutputRoomTemp;
            }
            else
	        {
                this.chkBatchOperation.Checked = controller.controlOptions.oInputBatchOperation;
                this.chkCollingHeating.Checked = controller.controlOptions.oInputCoolingHeating;
                this.chkDemand.Checked = controller.controlOptions.oInputDemand;
                this.chkAlarmOutput.Checked = controller.controlOptions.oOutputAlarm;
                this.chkOperation.Checked = controller.controlOptions.oOutputOperation;

            }
        }

        /// <summary>
        /// The two panels overlap at almost the same spot (16,30 and 16,31), so each branch shows
        /// one and hides the other. Without stored options, a new TSystemControllerOptions is
        /// attached and the boxes keep their designer default of unchecked. A type other than these
        /// two runs neither branch, so panel visibility and the boxes stay as the designer left
        /// them.
        /// </summary>
        void SetControllerOptions()
        {
            if (controller.SCtype == eSCType.INDOOR_SER_PAR)
            {
                this.pnlIndoor.Visible = true;
                this.pnlOutdoor.Visible = false;
                this.lbControllerType.Text = talvatoApp.translator.getString(518);

                if (controller.controlOptions == null)
                {
                    controller.controlOptions = new TSystemControllerOptions();
                }
                else
                {
                    LoadOptions();
                }


            }
            else if ( controller.SCtype == eSCType.OUTDOOR_SER_PAR )
            {
                this.pnlIndoor.Visible = false;
                this.pnlOutdoor.Visible = true;
                this.lbControllerType.Text = talvatoApp.translator.getString(220); 

                if (controller.controlOptions == null)
                {
                    controller.controlOptions = new TSystemControllerOptions();
                }
                else
                {
                    LoadOptions();
                }


            }


        }

        /// <summary>
        /// Replaces the designer placeholder captions. Both input group boxes share one caption id,
        /// and so do both output group boxes, so the indoor and outdoor panels read alike.
        /// </summary>
        void SetText()
        {
            chkAlarmOutput.Text = talvatoApp.translator.getString(536);
            chkBatchOperation.Text = talvatoApp.translator.getString(532);
            chkCollingHeating.Text = talvatoApp.translator.getString(533);
            chkOperation.Text = talvatoApp.translator.getString(535);
            chkDemand.Text = talvatoApp.translator.getString(534);

            chkInputAllLocal.Text = talvatoApp.translator.getString(541);
            chkInputAllOnOff.Text = talvatoApp.translator.getString(540);
            chkInputLocalProhibit.Text = talvatoApp.translator.getString(538);
            chkInputOnOff.Text = talvatoApp.translator.getString(537);
            chkInputTmpSetting.Text = talvatoApp.translator.getString(539);

            chkOutputAllOnOff.Text = talvatoApp.translator.getString(544);
            chkOutputOn.Text = talvatoApp.translator.getString(542);
            chkOutputRoomtemp.Text = talvatoApp.translator.getString(543);

            btnCancel.Text = talvatoApp.translator.getString(4);
            btnOk.Text = talvatoApp.translator.getString(3);

            gcInput.Text = talvatoApp.translator.getString(545);
            gcOutput.Text = talvatoApp.translator.getString(546);

            gcInput2.Text = talvatoApp.translator.getString(545);
            gcOutput2.Text = talvatoApp.translator.getString(546);

            this.Text = talvatoApp.translator.getString(547);
            

        }

        /// <summary>
        /// Wired to Load by the designer but empty; all setup runs in the constructor.
        /// </summary>
        private void TControllerOptions_Load(object sender, EventArgs e)
        {
             
        }

        /// <summary>
        /// Mirrors LoadOptions field for field in the opposite direction, so a new flag needs a
        /// line in both places. The else branch covers every non-indoor type.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (controller.controlOptions != null)
            {
                if (controller.SCtype == eSCType.INDOOR_SER_PAR)
                {
                    controller.controlOptions.iInputAllOnOffPulse = this.chkInputAllOnOff.Checked;
                    controller.controlOptions.iInputAllProhibit = this.chkInputAllLocal.Checked;
                    controller.controlOptions.iInputLocalProhibit = this.chkInputLocalProhibit.Checked;
                    controller.controlOptions.iInputOnOffPulse = this.chkInputOnOff.Checked;
                    controller.controlOptions.iInputTempSetting = this.chkInputTmpSetting.Checked;

                    controller.controlOptions.iOutputAllOnOff = this.chkOutputAllOnOff.Checked;
                    controller.controlOptions.iOutputOnAlarm = this.chkOutputOn.Checked;
                    controller.controlOptions.iOutputRoomTemp = this.chkOutputRoomtemp.Checked;
                }
                else
              {
                    controller.controlOptions.oInputBatchOperation = this.chkBatchOperation.Checked;
                    controller.controlOptions.oInputCoolingHeating = this.chkCollingHeating.Checked;
                    controller.controlOptions.oInputDemand = this.chkDemand.Checked;
                    controller.controlOptions.oOutputAlarm = this.chkAlarmOutput.Checked;
                    controller.controlOptions.oOutputOperation = this.chkOperation.Checked;

                }

            }
            // Setting DialogResult on a modal form closes it and returns OK to the caller of
            // ShowDialog.
            this.DialogResult = DialogResult.OK;

        }
    }
}
