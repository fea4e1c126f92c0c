/*
 * Builds a screen-centered dialog that holds one DevExpress grid above Ok and Cancel buttons. Each
 * button sets a DialogResult, so a caller that shows the dialog modally gets OK or Cancel back.
 * The constructor lays out the controls first and then sets the form icon from a shared resource.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanriDor
{
    /// <summary>
    /// Dialog listing indoor units in a single-level grid. Cancel closes the dialog through its
    /// DialogResult setting alone.
    /// </summary>
    public class TfrmIndoorUnitList : Form
    {
        private IContainer components;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;
        private GridControl gridControl1;
        private GridView gridView1;

        public TfrmIndoorUnitList()
        {
            this.InitializeComponent();
            this.Icon = LanriDor.Properties.Resources.AplIcon;
        }

        private void TfrmIndoorUnitList_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// components is never assigned in this form, so the null check is what lets Dispose run
        /// without throwing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit on the grid and its view, together with SuspendLayout, defers initialization
        /// and layout until every property is set. EndInit and ResumeLayout(false) then release
        /// them in one step.
        /// </summary>
        private void InitializeComponent()
        {
            GridLevelNode gridLevelNode1 = new GridLevelNode();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.gridControl1 = new GridControl();
            this.gridView1 = new GridView();
            ((ISupportInitialize)this.gridControl1).BeginInit();
            ((ISupportInitialize)this.gridView1).BeginInit();
            this.SuspendLayout();
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(593, 479);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 16;
            this.btnOk.Text = "Ok";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(674, 479);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Cancel";
            this.gridControl1.EmbeddedNavigator.Name = "";
            gridLevelNode1.RelationName = "Level1";
            this.gridControl1.LevelTree.Nodes.AddRange(new GridLevelNode[1]
            {
        gridLevelNode1
            });
            this.gridControl1.Location = new Point(50, 53);
            this.gridControl1.MainView = (DevExpress.XtraGrid.Views.Base.BaseView)this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new Size(368, 73);
            this.gridControl1.TabIndex = 17;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[1]
            {
        (DevExpress.XtraGrid.Views.Base.BaseView) this.gridView1
            });
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(761, 514);
            this.Controls.Add((Control)this.gridControl1);
            this.Controls.Add((Control)this.btnOk);
            this.Controls.Add((Control)this.btnCancel);
            this.Name = nameof(TfrmIndoorUnitList);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "TfrmIndoorUnitList";
            this.Load += new EventHandler(this.TfrmIndoorUnitList_Load);
            ((ISupportInitialize)this.gridControl1).EndInit();
            ((ISupportInitialize)this.gridView1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
