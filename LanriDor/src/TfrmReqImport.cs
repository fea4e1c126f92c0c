/*
 * Dialog with public checkboxes for choosing total cooling, sensible cooling or total heating; the
 * translator is stored before the controls are built, and on Load every caption is replaced with a
 * translated string.
 */
using System;
using System.Windows.Forms;

namespace LanriDor
{
    public partial class TfrmReqImport : Form
    {
        private TTranslator translate;

        public TfrmReqImport(TTranslator translate)
        {
            this.translate = translate;
            InitializeComponent();
            this.Icon = LanriDor.Properties.Resources.AplIcon;
        }

        private void TfrmReqImport_Load(object sender, EventArgs e)
        {
            this.SetText();
        }
        /// <summary>
        /// Designer captions are overwritten by numbered translator strings, including the heating
        /// box's caption while that box is hidden.
        /// </summary>
        private void SetText()
        {
            this.chkCooling.Text = translate.getString(202);
            this.chkSensible.Text = translate.getString(203);
            this.chkHeating.Text = translate.getString(204);
            this.btnOk.Text = translate.getString(3);
            this.Text = translate.getString(503);
        }
    }
}
