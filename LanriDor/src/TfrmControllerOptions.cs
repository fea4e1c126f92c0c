/*
 * A modal dialog that edits one controller's options through check boxes. The constructor builds
 * the controls, then SetControllerOptions picks a panel by controller type and fills it from the
 * controller's options object (or attaches a new one), then SetText applies translated captions.
 * The form works directly on the caller's controller object and keeps no copy. On OK, btnOk_Click
 * writes the visible set of boxes back into that same options object. Cancel closes through the
 * DialogResult that InitializeComponent sets on its button, so nothing more is written.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LanriDor.Properties; 

namespace LanriDor
{
    /// <summary>
    /// Edits the options of one controller in place; the caller reads them back from the controller
    /// after the dialog returns OK.
    /// </summary>
    public class TfrmControllerOptions : Form
    {
        // Variables
        public TSystemController controller;
        /// <summary>
        /// Used only for its translator, which supplies every caption and the controller type label
        /// by numeric string ID.
        /// </summary>
        private TSApplication talvatoApp; 

        /// <summary>
        /// InitializeComponent never assigns this, so the null check in Dispose skips it.
        /// </summary>
        private IContainer components;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;
        private Label lbControllerType;
        /// <summary>
        /// Holds gcInput and gcOutput, whose boxes map to the o-prefixed option fields.
        /// </summary>
        private Panel pnlOutdoor;
        private GroupBox gcOutput;
        private GroupBox gcInput;
        /// <summary>
        /// Holds gcInput2 and gcOutput2, whose boxes map to the i-prefixed option fields; it sits
        /// almost exactly over pnlOutdoor.
        /// </summary>
        private Panel pnlIndoor;
        private GroupBox gcOutput2;
        private GroupBox gcInput2;
        private CheckEdit chkAlarmOutput;
        private CheckEdit chkOperation;
        private CheckEdit chkDemand;
        private CheckEdit chkCollingHeating;
        private CheckEdit chkBatchOperation;
        private CheckEdit chkOutputAllOnOff;
        private CheckEdit chkOutputRoomtemp;
        private CheckEdit chkOutputOn;
        private CheckEdit chkInputAllLocal;
        private CheckEdit chkInputAllOnOff;
        private CheckEdit chkInputTmpSetting;
        private CheckEdit chkInputLocalProhibit;
        private CheckEdit chkInputOnOff;
 
        // Constructor
        public TfrmControllerOptions(TSystemController controller, TSApplication talvatoApplication)
        {
            this.controller = controller;
            this.talvatoApp = talvatoApplication;
            // The controls must exist before SetControllerOptions and SetText touch them, so this
            // call comes first.
            InitializeComponent();
            // InitializeComponent sets no icon, so the application icon is applied here.
            Icon = Resources.AplIcon;
            // This runs before the form is shown, so opening the dialog can already attach a new
            // options object to the controller, even if the user then cancels.
            SetControllerOptions();
            SetText(); 
        }

        /// <summary>
        /// Only called when controlOptions is not null. The else branch covers every type other
        /// than MaintenanceCentralControl and reads the o-prefixed fields.
        /// </summary>
        private void LoadOptions()
        {
            if (controller.SCtype == ControllerIndexType.MaintenanceCentralControl)
            {
                chkInputAllOnOff.Checked = controller.controlOptions.iInputAllOnOffPulse;
                // Box and field names do not line up here (AllLocal to AllProhibit, and OutputOn
                // to OnAlarm below). btnOk_Click uses the same pairs, so a change to one mapping
                // must be made in both methods.
                chkInputAllLocal.Checked = controller.controlOptions.iInputAllProhibit;
                chkInputLocalProhibit.Checked = controller.controlOptions.iInputLocalProhibit;
                chkInputOnOff.Checked = controller.controlOptions.iInputOnOffPulse;
                chkInputTmpSetting.Checked = controller.controlOptions.iInputTempSetting;

                chkOutputAllOnOff.Checked = controller.controlOptions.iOutputAllOnOff;
                chkOutputOn.Checked = controller.controlOptions.iOutputOnAlarm;
                chkOutputRoomtemp.Checked = controller.controlOptions.iOutputRoomTemp;
            }
            else
            {
                chkBatchOperation.Checked = controller.controlOptions.oInputBatchOperation;
                chkCollingHeating.Checked = controller.controlOptions.oInputCoolingHeating;
                chkDemand.Checked = controller.controlOptions.oInputDemand;

                chkAlarmOutput.Checked = controller.controlOptions.oOutputAlarm;
                chkOperation.Checked = controller.controlOptions.oOutputOperation;
            }
        }
 
        // Functions
        private void SetControllerOptions()
        {
            // MaintenanceCentralControl uses pnlIndoor and the i-prefixed options. MethodControl
            // uses pnlOutdoor and the o-prefixed options. For any other type this method only loads
            // existing options, so controlOptions can still be null when OK is pressed.
            if (controller.SCtype == ControllerIndexType.MaintenanceCentralControl)
            {
                // Both panels start visible and overlap, so each branch sets both flags to show
                // exactly one.
                pnlIndoor.Visible = true;
                pnlOutdoor.Visible = false;

                // The label's text comes from the translator, not from the designer's "label1".
                lbControllerType.Text = talvatoApp.translator.getString(518); 

                // A new options object is not loaded, so every box keeps its unchecked default.
                if (controller.controlOptions == null)
                    controller.controlOptions = new TSystemControllerOptions();
                else
                    LoadOptions();
            }
            else if (controller.SCtype == ControllerIndexType.MethodControl)
            {
                pnlIndoor.Visible = false;
                pnlOutdoor.Visible = true;

                lbControllerType.Text = talvatoApp.translator.getString(220); 

                // Same create-or-load rule as the MaintenanceCentralControl branch.
                if (controller.controlOptions == null)
                    controller.controlOptions = new TSystemControllerOptions();
                else
                    LoadOptions();
            }
            else if (controller.controlOptions != null)
            {
                // For any other type neither panel's visibility is changed, so both stay visible
                // as designed, and only the o-prefixed boxes are filled.
                LoadOptions();
            }
        }

        /// <summary>
        /// Replaces the design-time captions with translated ones. The indoor and outdoor group
        /// boxes share the same Input and Output strings.
        /// </summary>
        private void SetText()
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

            // The indoor group boxes reuse the IDs given to gcInput and gcOutput.
            gcInput2.Text = talvatoApp.translator.getString(545);
            gcOutput2.Text = talvatoApp.translator.getString(546);

            // Sets the window title, replacing the designer's form name.
            Text = talvatoApp.translator.getString(547);
        }

        /// <summary>
        /// Wired to Load in InitializeComponent but empty; all setup already ran in the
        /// constructor.
        /// </summary>
        private void TControllerOptions_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Cancel only sets DialogResult.Cancel, so the controller is written to only here.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Skips the write when no options object exists, but the dialog still returns OK.
            if (controller.controlOptions != null)
            {
                // Only the set shown for this type is written, so values already stored in the
                // other set are kept.
                if (controller.SCtype == ControllerIndexType.MaintenanceCentralControl)
                {
                    // The same box-to-field pairs as LoadOptions, read in the other direction.
                    controller.controlOptions.iInputAllOnOffPulse= chkInputAllOnOff.Checked;
                    controller.controlOptions.iInputAllProhibit = chkInputAllLocal.Checked;
                    controller.controlOptions.iInputLocalProhibit = chkInputLocalProhibit.Checked;
                    controller.controlOptions.iInputOnOffPulse = chkInputOnOff.Checked;
                    controller.controlOptions.iInputTempSetting = chkInputTmpSetting.Checked;

                    controller.controlOptions.iOutputAllOnOff = chkOutputAllOnOff.Checked;
                    controller.controlOptions.iOutputOnAlarm = chkOutputOn.Checked;
                    controller.controlOptions.iOutputRoomTemp = chkOutputRoomtemp.Checked;
                }
                else
                {
                    // This branch runs for every type other than MaintenanceCentralControl, so
                    // MethodControl and any other type with existing options write the o-prefixed
                    // fields.
                    controller.controlOptions.oInputBatchOperation = chkBatchOperation.Checked;
                    controller.controlOptions.oInputCoolingHeating = chkCollingHeating.Checked;
                    controller.controlOptions.oInputDemand = chkDemand.Checked;

                    controller.controlOptions.oOutputAlarm = chkAlarmOutput.Checked;
                    controller.controlOptions.oOutputOperation = chkOperation.Checked;
                }
            }
            // Setting DialogResult closes the modal dialog.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Calls base.Dispose last, after the component container is released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only on an explicit dispose, not from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates all controls and suspends layout, with BeginInit on each CheckEdit's Properties.
        /// It sets positions, captions and tab order, then resumes in matching pairs. Its values
        /// are replaced at runtime where SetText and SetControllerOptions run later. btnCancel gets
        /// DialogResult.Cancel here, which closes the modal dialog without a click handler.
        /// pnlIndoor and pnlOutdoor are placed at almost the same spot, so only the visibility
        /// flags decide which one the user sees.
        /// </summary>
        private void InitializeComponent()
        {
            btnOk = new SimpleButton();
            btnCancel = new SimpleButton();
            lbControllerType = new Label();
            pnlOutdoor = new Panel();
            gcOutput = new GroupBox();
            chkAlarmOutput = new CheckEdit();
            chkOperation = new CheckEdit();
            gcInput = new GroupBox();
            chkDemand = new CheckEdit();
            chkCollingHeating = new CheckEdit();
            chkBatchOperation = new CheckEdit();
            pnlIndoor = new Panel();
            gcOutput2 = new GroupBox();
            chkOutputAllOnOff = new CheckEdit();
            chkOutputRoomtemp = new CheckEdit();
            chkOutputOn = new CheckEdit();
            gcInput2 = new GroupBox();
            chkInputAllLocal = new CheckEdit();
            chkInputAllOnOff = new CheckEdit();
            chkInputTmpSetting = new CheckEdit();
            chkInputLocalProhibit = new CheckEdit();
            chkInputOnOff = new CheckEdit();
            pnlOutdoor.SuspendLayout();
            gcOutput.SuspendLayout();
            ((ISupportInitialize)chkAlarmOutput.Properties).BeginInit();
            ((ISupportInitialize)chkOperation.Properties).BeginInit();
            gcInput.SuspendLayout();
            ((ISupportInitialize)chkDemand.Properties).BeginInit();
            ((ISupportInitialize)chkCollingHeating.Properties).BeginInit();
            ((ISupportInitialize)chkBatchOperation.Properties).BeginInit();
            pnlIndoor.SuspendLayout();
            gcOutput2.SuspendLayout();
            ((ISupportInitialize)chkOutputAllOnOff.Properties).BeginInit();
            ((ISupportInitialize)chkOutputRoomtemp.Properties).BeginInit();
            ((ISupportInitialize)chkOutputOn.Properties).BeginInit();
            gcInput2.SuspendLayout();
            ((ISupportInitialize)chkInputAllLocal.Properties).BeginInit();
            ((ISupportInitialize)chkInputAllOnOff.Properties).BeginInit();
            ((ISupportInitialize)chkInputTmpSetting.Properties).BeginInit();
            ((ISupportInitialize)chkInputLocalProhibit.Properties).BeginInit();
            ((ISupportInitialize)chkInputOnOff.Properties).BeginInit();
            SuspendLayout();

            // btnOk
            btnOk.Cursor = Cursors.Default;
            btnOk.Location = new Point(296, 256);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 18;
            btnOk.Text = "Ok";
            btnOk.Click += new EventHandler(btnOk_Click);

            // btnCancel
            btnCancel.Cursor = Cursors.Default;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(377, 256);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 19;
            btnCancel.Text = "Ok";

            // lbControllerType
            lbControllerType.AutoSize = true;
            lbControllerType.Location = new Point(13, 14);
            lbControllerType.Name = "lbControllerType";
            lbControllerType.Size = new Size(35, 13);
            lbControllerType.TabIndex = 20;
            lbControllerType.Text = "label1";

            // pnlOutdoor
            pnlOutdoor.Controls.Add(gcOutput);
            pnlOutdoor.Controls.Add(gcInput);
            pnlOutdoor.Location = new Point(16, 31);
            pnlOutdoor.Name = "pnlOutdoor";
            pnlOutdoor.Size = new Size(486, 219);
            pnlOutdoor.TabIndex = 21;

            // gcOutput
            gcOutput.Controls.Add(chkAlarmOutput);
            gcOutput.Controls.Add(chkOperation);
            gcOutput.Location = new Point(3, 124);
            gcOutput.Name = "gcOutput";
            gcOutput.Size = new Size(457, 92);
            gcOutput.TabIndex = 3;
            gcOutput.TabStop = false;
            gcOutput.Text = "Output";

            // chkAlarmOutput
            chkAlarmOutput.Location = new Point(17, 43);
            chkAlarmOutput.Name = "chkAlarmOutput";
            chkAlarmOutput.Properties.Caption = "Enabled";
            chkAlarmOutput.Size = new Size(425, 18);
            chkAlarmOutput.TabIndex = 6;

            // chkOperation
            chkOperation.Location = new Point(17, 19);
            chkOperation.Name = "chkOperation";
            chkOperation.Properties.Caption = "Enabled";
            chkOperation.Size = new Size(425, 18);
            chkOperation.TabIndex = 5;

            // gcInput
            gcInput.Controls.Add(chkDemand);
            gcInput.Controls.Add(chkCollingHeating);
            gcInput.Controls.Add(chkBatchOperation);
            gcInput.Location = new Point(3, 3);
            gcInput.Name = "gcInput";
            gcInput.Size = new Size(457, 112);
            gcInput.TabIndex = 2;
            gcInput.TabStop = false;
            gcInput.Text = "Input";

            // chkDemand
            chkDemand.Location = new Point(17, 67);
            chkDemand.Name = "chkDemand";
            chkDemand.Properties.Caption = "Enabled";
            chkDemand.Size = new Size(425, 18);
            chkDemand.TabIndex = 7;

            // chkCollingHeating
            chkCollingHeating.Location = new Point(17, 43);
            chkCollingHeating.Name = "chkCollingHeating";
            chkCollingHeating.Properties.Caption = "Enabled";
            chkCollingHeating.Size = new Size(425, 18);
            chkCollingHeating.TabIndex = 6;

            // chkBatchOperation
            chkBatchOperation.Location = new Point(17, 19);
            chkBatchOperation.Name = "chkBatchOperation";
            chkBatchOperation.Properties.Caption = "Enabled";
            chkBatchOperation.Size = new Size(425, 18);
            chkBatchOperation.TabIndex = 5;

            // pnlIndoor
            pnlIndoor.Controls.Add(gcOutput2);
            pnlIndoor.Controls.Add(gcInput2);
            pnlIndoor.Location = new Point(16, 30);
            pnlIndoor.Name = "pnlIndoor";
            pnlIndoor.Size = new Size(486, 219);
            pnlIndoor.TabIndex = 22;

            // gcOutput2
            gcOutput2.Controls.Add(chkOutputAllOnOff);
            gcOutput2.Controls.Add(chkOutputRoomtemp);
            gcOutput2.Controls.Add(chkOutputOn);
            gcOutput2.Location = new Point(3, 124);
            gcOutput2.Name = "gcOutput2";
            gcOutput2.Size = new Size(433, 92);
            gcOutput2.TabIndex = 3;
            gcOutput2.TabStop = false;
            gcOutput2.Text = "Output";

            // chkOutputAllOnOff
            chkOutputAllOnOff.Location = new Point(16, 67);
            chkOutputAllOnOff.Name = "chkOutputAllOnOff";
            chkOutputAllOnOff.Properties.Caption = "Enabled";
            chkOutputAllOnOff.Size = new Size(399, 18);
            chkOutputAllOnOff.TabIndex = 7;

            // chkOutputRoomtemp
            chkOutputRoomtemp.Location = new Point(16, 43);
            chkOutputRoomtemp.Name = "chkOutputRoomtemp";
            chkOutputRoomtemp.Properties.Caption = "Enabled";
            chkOutputRoomtemp.Size = new Size(411, 18);
            chkOutputRoomtemp.TabIndex = 6;

            // chkOutputOn
            chkOutputOn.Location = new Point(16, 19);
            chkOutputOn.Name = "chkOutputOn";
            chkOutputOn.Properties.Caption = "Enabled";
            chkOutputOn.Size = new Size(399, 18);
            chkOutputOn.TabIndex = 5;

            // gcInput2
            gcInput2.Controls.Add(chkInputAllLocal);
            gcInput2.Controls.Add(chkInputAllOnOff);
            gcInput2.Controls.Add(chkInputTmpSetting);
            gcInput2.Controls.Add(chkInputLocalProhibit);
            gcInput2.Controls.Add(chkInputOnOff);
            gcInput2.Location = new Point(3, 3);
            gcInput2.Name = "gcInput2";
            gcInput2.Size = new Size(433, 112);
            gcInput2.TabIndex = 2;
            gcInput2.TabStop = false;
            gcInput2.Text = "Input";

            // chkInputAllLocal
            chkInputAllLocal.Location = new Point(218, 43);
            chkInputAllLocal.Name = "chkInputAllLocal";
            chkInputAllLocal.Properties.Caption = "Enabled";
            chkInputAllLocal.Size = new Size(209, 18);
            chkInputAllLocal.TabIndex = 9;

            // chkInputAllOnOff
            chkInputAllOnOff.Location = new Point(218, 19);
            chkInputAllOnOff.Name = "chkInputAllOnOff";
            chkInputAllOnOff.Properties.Caption = "Enabled";
            chkInputAllOnOff.Size = new Size(209, 18);
            chkInputAllOnOff.TabIndex = 8;

            // chkInputTmpSetting
            chkInputTmpSetting.Location = new Point(16, 67);
            chkInputTmpSetting.Name = "chkInputTmpSetting";
            chkInputTmpSetting.Properties.Caption = "Enabled";
            chkInputTmpSetting.Size = new Size(411, 18);
            chkInputTmpSetting.TabIndex = 7;

            // chkInputLocalProhibit
            chkInputLocalProhibit.Location = new Point(16, 43);
            chkInputLocalProhibit.Name = "chkInputLocalProhibit";
            chkInputLocalProhibit.Properties.Caption = "Enabled";
            chkInputLocalProhibit.Size = new Size(196, 18);
            chkInputLocalProhibit.TabIndex = 6;

            // chkInputOnOff
            chkInputOnOff.Location = new Point(16, 19);
            chkInputOnOff.Name = "chkInputOnOff";
            chkInputOnOff.Properties.Caption = "Enabled";
            chkInputOnOff.Size = new Size(196, 18);
            chkInputOnOff.TabIndex = 5;

            // TfrmControllerOptions
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(470, 291);
            Controls.Add(pnlIndoor);
            Controls.Add(pnlOutdoor);
            Controls.Add(lbControllerType);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TControllerOptions";
            StartPosition = FormStartPosition.CenterParent;
            Text = "TControllerOptions";
            Load += new EventHandler(TControllerOptions_Load);
            pnlOutdoor.ResumeLayout(false);
            gcOutput.ResumeLayout(false);
            ((ISupportInitialize)chkAlarmOutput.Properties).EndInit();
            ((ISupportInitialize)chkOperation.Properties).EndInit();
            gcInput.ResumeLayout(false);
            ((ISupportInitialize)chkDemand.Properties).EndInit();
            ((ISupportInitialize)chkCollingHeating.Properties).EndInit();
            ((ISupportInitialize)chkBatchOperation.Properties).EndInit();
            pnlIndoor.ResumeLayout(false);
            gcOutput2.ResumeLayout(false);
            ((ISupportInitialize)chkOutputAllOnOff.Properties).EndInit();
            ((ISupportInitialize)chkOutputRoomtemp.Properties).EndInit();
            ((ISupportInitialize)chkOutputOn.Properties).EndInit();
            gcInput2.ResumeLayout(false);
            ((ISupportInitialize)chkInputAllLocal.Properties).EndInit();
            ((ISupportInitialize)chkInputAllOnOff.Properties).EndInit();
            ((ISupportInitialize)chkInputTmpSetting.Properties).EndInit();
            ((ISupportInitialize)chkInputLocalProhibit.Properties).EndInit();
            ((ISupportInitialize)chkInputOnOff.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
