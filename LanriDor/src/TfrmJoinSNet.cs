/*
 * A dialog that lists the link numbers in inNumbers as coloured number icons and records the one
 * the user focuses in newSNetNumber. The caller must assign inNumbers before showing the form,
 * because the Shown handler builds one icon and one list row per entry. Load then fills the
 * captions from the application's translations. Clicking a row updates newSNetNumber and the
 * caption beneath the list, and OK closes with DialogResult.OK so the caller can read
 * newSNetNumber.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace LanriDor
{
    public class TfrmJoinSNet : Form
    {
        public ArrayList inNumbers;
        public ArrayList systems;
        public TProject project;
        private TSApplication sa;
        /// <summary>
        /// Holds the number of the focused row and is only written when a row gains focus.
        /// </summary>
        public int newSNetNumber;
        private IContainer components;
        private Label label1;
        private ListView lstInNumbers;
        private ColumnHeader colSNetNos;
        private Label label2;
        private SimpleButton btnCancel;
        private SimpleButton btnOk;
        private LabelControl lbSelectedSNet;
        private ImageList imgList;

        public TfrmJoinSNet(TSApplication talvatoApp)
        {
            this.imgList = new ImageList();
            this.sa = talvatoApp;
            this.InitializeComponent();
            this.Icon = LanriDor.Properties.Resources.AplIcon;
            // Starts the image list empty, so the icon indexes returned by CreateIconBitmap line
            // up with the list rows.
            this.imgList.Images.Clear();
            this.lstInNumbers.SmallImageList = this.imgList;
            this.lstInNumbers.LargeImageList = this.imgList;
        }

        private void TfrmJoinSNet_Load(object sender, EventArgs e)
        {
            this.label1.Text = this.sa.translateString(553);
            this.label2.Text = this.sa.translateString(554);
            this.Text = this.sa.translateString(555);
            this.btnOk.Text = this.sa.translateString(3);
            this.btnCancel.Text = this.sa.translateString(4);
            this.lbSelectedSNet.Text = this.sa.translateString(556);
        }

        private void TfrmJoinSNet_Shown(object sender, EventArgs e)
        {
            this.lstInNumbers.Items.Clear();
            // Rows carry no text, only an icon and the number as a string in Tag; for example,
            // inNumbers {3, 7} gives rows with image indexes 0 and 1.
            for (int index = 0; index < this.inNumbers.Count; ++index)
            {
                ListViewItem listViewItem = new ListViewItem();
                listViewItem.Tag = this.inNumbers[index].ToString();
                listViewItem.ImageIndex = this.CreateIconBitmap(Convert.ToInt32(this.inNumbers[index]));
                this.lstInNumbers.Items.Add(listViewItem);
            }
        }

        /// <summary>
        /// Draws a 16x16 icon with the link's brush, a black border and the number in a contrasting
        /// colour, adds it to imgList and returns its index, which is the last slot.
        /// </summary>
        private int CreateIconBitmap(int snetNo)
        {
            Bitmap bitmap = new Bitmap(16, 16);
            Graphics graphics = Graphics.FromImage((Image)bitmap);
            graphics.FillRectangle(TSNetColours.getBrush(snetNo), new Rectangle(0, 0, 15, 15));
            Pen black = Pens.Black;
            graphics.DrawRectangle(black, new Rectangle(0, 0, 15, 15));
            // The text colour is derived from the same brush as the fill, so the digits stay
            // readable on that background.
            graphics.DrawString(snetNo.ToString(), this.Font, TSNetColours.getForeColor(TSNetColours.getBrush(snetNo)), new PointF(3f, 2f));
            this.imgList.Images.Add((Image)bitmap);
            bitmap.Dispose();
            graphics.Dispose();
            return this.imgList.Images.Count - 1;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void lstInNumbers_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event can fire while no item has focus, for example as the selection is cleared,
            // so the Tag is only read when an item exists.
            if (this.lstInNumbers.FocusedItem == null)
                return;
            // Tag holds the string form of the number, so it is converted back to int here.
            this.newSNetNumber = Convert.ToInt32(this.lstInNumbers.FocusedItem.Tag);
            this.lbSelectedSNet.Text = this.sa.translateString(556) + " " + this.newSNetNumber.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TfrmJoinSNet));
            this.label1 = new Label();
            this.lstInNumbers = new ListView();
            this.colSNetNos = new ColumnHeader();
            this.label2 = new Label();
            this.btnCancel = new SimpleButton();
            this.btnOk = new SimpleButton();
            this.lbSelectedSNet = new LabelControl();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(202, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Select a Link to join your system(s) into.";
            this.lstInNumbers.Columns.AddRange(new ColumnHeader[1]
            {
        this.colSNetNos
            });
            this.lstInNumbers.HeaderStyle = ColumnHeaderStyle.None;
            this.lstInNumbers.HideSelection = false;
            this.lstInNumbers.Location = new Point(13, 56);
            this.lstInNumbers.MultiSelect = false;
            this.lstInNumbers.Name = "lstInNumbers";
            this.lstInNumbers.Size = new Size(273, 192);
            this.lstInNumbers.TabIndex = 1;
            this.lstInNumbers.UseCompatibleStateImageBehavior = false;
            this.lstInNumbers.SelectedIndexChanged += new EventHandler(this.lstInNumbers_SelectedIndexChanged);
            this.colSNetNos.Width = 269;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(13, 37);
            this.label2.Name = "label2";
            this.label2.Size = new Size(78, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Avalible Link's";
            this.btnCancel.Location = new Point(209, 267);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "simpleButton1";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnOk.Location = new Point(128, 267);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "simpleButton2";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.lbSelectedSNet.Location = new Point(13, 252);
            this.lbSelectedSNet.Name = "lbSelectedSNet";
            this.lbSelectedSNet.Size = new Size(0, 13);
            this.lbSelectedSNet.TabIndex = 5;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(296, 301);
            this.Controls.Add((Control)this.lbSelectedSNet);
            this.Controls.Add((Control)this.btnOk);
            this.Controls.Add((Control)this.btnCancel);
            this.Controls.Add((Control)this.label2);
            this.Controls.Add((Control)this.lstInNumbers);
            this.Controls.Add((Control)this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = nameof(TfrmJoinSNet);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "TfrmJoinSNet";
            this.Load += new EventHandler(this.TfrmJoinSNet_Load);
            this.Shown += new EventHandler(this.TfrmJoinSNet_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
