/*
 * Dialog for picking an outdoor product range from the shared data, filtered by piping type and
 * system kind; the caller reads the choice from the public combo box. The constructor fills the
 * combo before the form is shown, then the Shown handler translates captions and selects the first
 * entry. An optional SVK checkbox appears only for three-pipe systems, and NeedRepipe reports its
 * state.
 */
using System;
using System.Windows.Forms;
using LanriDor.Components;

namespace LanriDor
{
    public partial class TfrmSelectOURange : Form
    {
        TSData talvatoData;
        TTranslator translator;

        public TfrmSelectOURange(bool threePipe, TSData talvatoData, TTranslator t, bool isActiveSystemFS, bool needSVKCheckBox = false)
        {
            this.talvatoData = talvatoData;
            this.translator = t;
            InitializeComponent();
            this.Icon = LanriDor.Properties.Resources.AplIcon;
            LoadProductRanges(threePipe, isActiveSystemFS);
            // Client height becomes the finish button's top plus two button heights, e.g. 60 +
            // 2×23 = 106.
            this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, this.btnFinish.Location.Y + this.btnFinish.Height * 2);
            // show need check SVK box for three pipe
            if (threePipe && needSVKCheckBox)
            {
                this.SVKCheckBox.Text = translator.getString(1676);
                this.SVKCheckBox.Visible = true;
                // Grows the window by the checkbox height so the now-visible box has room.
                this.Size = new System.Drawing.Size(this.Size.Width, this.Size.Height + this.SVKCheckBox.Height);
            }
        }

        /// <summary>
        /// False whenever the checkbox stayed hidden, since it starts unchecked.
        /// </summary>
        public bool NeedRepipe => SVKCheckBox.Checked;

        public void LoadProductRanges(bool threePipe, bool isActiveSystemFS)
        {
            // With null data the combo stays empty and Shown selects nothing.
            if (talvatoData != null)
            {
                for (int v = 0; v < talvatoData.outdoorDivisions.Count; v++)
                {
                    TSOutdoorDivision od = (TSOutdoorDivision)talvatoData.outdoorDivisions[v];
                    // Only non-split divisions whose three-way and FS-multi flags both match the
                    // arguments are added; items are appended without clearing, so a second call
                    // adds duplicates.
                    if (od._3way == threePipe && od.IsSplit == false && od.IsFSMulti == isActiveSystemFS)
                    {
                        this.comboProductRange.Properties.Items.Add(od);
                    }
                }
            }
        }
        private void TfrmSelectOURange_Shown(object sender, EventArgs e)
        {
            this.lbProductRange.Text = translator.getString(446);
            btnFinish.SetTextWithAutoEllipsis(translator.getString(447));
            btnCancel.SetTextWithAutoEllipsis(translator.getString(4));
            this.Text = translator.getString(600);
            // Selects the first entry only when at least one division matched.
            if (this.comboProductRange.Properties.Items.Count > 0)
            {
                this.comboProductRange.SelectedIndex = 0;
            }
        }
    }
}
