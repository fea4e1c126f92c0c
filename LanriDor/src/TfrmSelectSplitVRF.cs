/*
 * A modal dialog for choosing the kind of VRF system to build. On Shown it translates every
 * caption, widens the heat-recovery group to fit its translated title and lays the three groups
 * out left to right. Radio changes call showHideVRFOptions, which locks the series choice to ECOi
 * while 3-way heat recovery is selected. Ok copies the selections into the public fields and
 * SystemType and sets DialogResult to OK, so callers should read them only after an OK result.
 */
using System;
using System.Windows.Forms;
using Vrf.Core;
using LanriDor.Components;
using LanriDor.Properties;
using DialogResult = System.Windows.Forms.DialogResult;

namespace LanriDor
{
    public partial class TfrmSelectSplitVRF : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// These are written only in btnOk_Click; after Cancel they keep their previous values.
        /// </summary>
        public bool split, threePipe, isFSMulti;
        private TTranslator translator;

        public SystemType SystemType { get; private set; }

        public TfrmSelectSplitVRF(TTranslator t)
        {
            InitializeComponent();
            Icon = Resources.AplIcon;

            translator = t;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            split = rdSplit.Checked;
            threePipe = rd3pipe.Checked;
            isFSMulti = rbFSMulti.Checked;
            // Any choice other than the mounting option, including neither, maps to Principle.
            SystemType = rdbMounting.Checked ? SystemType.Mounting : SystemType.Principle;
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.OK;
            
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The Cancel button also carries DialogResult.Cancel, so a modal caller gets Cancel
            // back.
            Close();
        }
        
        /// <summary>
        /// Both groups are re-enabled first, so leaving 3-way unlocks the series group again.
        /// Because the series radios are exclusive, forcing ECOi means isFSMulti cannot be true
        /// together with threePipe.
        /// </summary>
        private void showHideVRFOptions()
        {
            groupVRF.Enabled = true;
            typeSystem.Enabled = true;
            if (rd2pipe.Checked)
            {
                typeSystem.Enabled = true;
            }
            if (rd3pipe.Checked)
            {
                typeSystem.Enabled = false;
                rbECOiSeries.Checked = true;
            }
        }
        
        private void rdSplit_CheckedChanged(object sender, EventArgs e)
        {
                showHideVRFOptions();
        }

        private void rdVRF_CheckedChanged(object sender, EventArgs e)
        {
                showHideVRFOptions();
        }

        private void TfrmSelectSplitVRF_Shown(object sender, EventArgs e)
        {
            // The duct/principle option is reselected every time the dialog is shown.
            rdbPrinciple.Checked = true;
            btnCancel.SetTextWithAutoEllipsis(translator.getString("FrmAuthenticationLogoutConfirmationCancelButton"));
            btnOk.SetTextWithAutoEllipsis(translator.getString("FrmAuthenticationLogoutConfirmationOKButton"));

            lbInstructions.Text = translator.getString("TfrmSelectSplitVRFLabelInstructions");
            rdSplit.Text = translator.getString("rdSplitCommercial");
            groupVRF.Text = translator.getString("TfrmSelectSplitVRFVRForHeatRecovery");
            rd2pipe.Text = translator.getString("TfrmSelectSplitVRFHeatPump");
            rd3pipe.Text = translator.getString("TfrmSelectSplitVRFHeatRecovery");
            Text = translator.getString("TfrmSelectSplitVRFTitle");

            rbECOiSeries.Text = translator.getString("TfrmSelectSplitVRFECOiSeries");
            rbFSMulti.Text = translator.getString("TfrmSelectSplitVRFFSMulti");

            rdbMounting.Text = translator.getString("TfrmSelectSplitVRFGroupFloorCeiling");
            rdbPrinciple.Text = translator.getString("TfrmSelectSplitVRFGroupDuct");

            systemTypeBox.Text = translator.getString("TfrmSelectSplitVRFGroupType");

            using (var g = CreateGraphics())
            //Resize width on the frame when we change language
            {
                // The measured width of the translated title plus 40 pixels of room.
                groupVRF.Width = (int) g.MeasureString(groupVRF.Text, groupVRF.Font).Width + 40;
            }
            // The dialog client width is the sum of the three groups plus 10-pixel margins before,
            // between and after them; the groups are then laid out left to right with 10-pixel gaps,
            // e.g. 138 + 172 + 113 + 40 = 463.
            ClientSize = new System.Drawing.Size((40 + systemTypeBox.Size.Width + groupVRF.Size.Width + typeSystem.Size.Width), ClientSize.Height);
            int left = 10;
            systemTypeBox.Location = new System.Drawing.Point(left, systemTypeBox.Location.Y);
            left = left + systemTypeBox.Size.Width + 10;
            groupVRF.Location = new System.Drawing.Point(left, groupVRF.Location.Y);
            left = left + groupVRF.Size.Width + 10;
            typeSystem.Location = new System.Drawing.Point(left, typeSystem.Location.Y);

            showHideVRFOptions();

            // When the series group is hidden, the outer form shrinks by that group's width plus
            // its 10-pixel gap.
            if (!CompanyRelatedConstants.IsShowFSmultySeries)
            {
                typeSystem.Visible = false;
                Size = new System.Drawing.Size(Size.Width - typeSystem.Size.Width - 10, Size.Height);
            }
            // The split option's visibility depends only on this company constant.
            rdSplit.Visible = !CompanyRelatedConstants.IsLorvolin;
        }

        private void rd2wayChecked(object sender, EventArgs e)
        {
            showHideVRFOptions();
        }
        private void rd3wayChecked(object sender, EventArgs e)
        {
            showHideVRFOptions();
        }
    }
}
