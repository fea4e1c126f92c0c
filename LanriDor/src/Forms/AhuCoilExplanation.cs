/*
 * Shows a dialog with an explanatory coil image and five legend labels, all captions taken from
 * translated strings. The form is meant to be kept and reused: a user close hides it instead of
 * disposing it, and the IsShown flag is set by the Shown handler and cleared when the window is
 * hidden that way.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanriDor.Forms
{
    public partial class AhuCoilExplanation : Form
    {
        private bool _isShown;

        public bool IsShown 
        {
          get { return _isShown; }
          set { _isShown = value; }
        }

        public AhuCoilExplanation()
        {
            InitializeComponent();
            Icon = Properties.Resources.AplIcon;

            IsShown = false;
            Text = TSApplication.Instance.translateString(1148);

            // Each legend label pairs a translated caption with a fixed number from 1 to 5, giving
            // text such as "<caption> - 1".
            lblDistanceBetweenTubeSheets.Text = string.Format("{0} - {1}", TSApplication.Instance.translateString(1046), "1");
            lblNumberOfPaths.Text = string.Format("{0} - {1}", TSApplication.Instance.translateString(1047), "2");
            lblNumberOfSteps.Text = string.Format("{0} - {1}", TSApplication.Instance.translateString(1048), "3");
            lblNumberOfRows.Text = string.Format("{0} - {1}", TSApplication.Instance.translateString(1049), "4");
            lblHeight.Text = string.Format("{0} - {1}", TSApplication.Instance.translateString(420), "5");

            btnOk.Text = TSApplication.Instance.translateString(3);

            pbAhuCoilExplanationImage.Image = TImages.AhuCoilExplanations;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void AhuCoilExplanation_Shown(object sender, EventArgs e)
        {
          // This is the only place that sets the flag to true.
          _isShown = true;
        }

        private void AhuCoilExplanation_FormClosing(object sender, FormClosingEventArgs e)
        {
          // A close requested by the user is cancelled and the window is hidden instead, so the
          // instance stays alive for reuse.
          if (e.CloseReason != CloseReason.UserClosing)
            return;
          e.Cancel = true;
          _isShown = false;
          Hide();
        }
    }
}
