/*
 * Builds the canvas's context menus, tooltip controller and image lists, wires each menu item to
 * its click handler, and clears a system controller's schedule from the controller menu.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using LanriDor.Components;
using DevExpress.Utils;

namespace LanriDor {
    public partial class TCanvas : CanvasBase {
        #region Component Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TCanvas));
            this.mnuRightClick = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPasteObject = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuValves = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuBallValve = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRapValve = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDeletePipe = new System.Windows.Forms.ToolStripMenuItem();
            this.ttHover = new DevExpress.Utils.ToolTipController(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.mnuMulti = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopyIndoorsWithPipes = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSetRoom = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDeleteMulti = new System.Windows.Forms.ToolStripMenuItem();
            this.cmControlWire = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuDeleteWire = new System.Windows.Forms.ToolStripMenuItem();
            this.cmRightClikWiring = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.lbGroupStatus = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuCopyWire = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSingleCopyRight = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuAddToGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemoveFromGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemoveController = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemoveGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSetMaster = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuT10 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInterfaceAdaptorForFsm = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemoteSensor = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSchedTimer = new System.Windows.Forms.ToolStripMenuItem();
            this.cmRightClickBranch = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuPrintFromBranch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuConvertHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChangeHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.cmBallValve = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuDeleteBallValve = new System.Windows.Forms.ToolStripMenuItem();
            this.cmDeleteController = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuDeleteController = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemoveScheduleTimer = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.mnuRightClick.SuspendLayout();
            this.mnuValves.SuspendLayout();
            this.mnuMulti.SuspendLayout();
            this.cmControlWire.SuspendLayout();
            this.cmRightClikWiring.SuspendLayout();
            this.cmRightClickBranch.SuspendLayout();
            this.cmBallValve.SuspendLayout();
            this.cmDeleteController.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuRightClick
            // 
            this.mnuRightClick.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCopyObject,
            this.mnuPasteObject,
            this.mnuDelete});
            this.mnuRightClick.Name = "mnuRightClick";
            this.mnuRightClick.Size = new System.Drawing.Size(145, 70);
            this.ttHover.SetSuperTip(this.mnuRightClick, null);
            this.mnuRightClick.Opening += new System.ComponentModel.CancelEventHandler(this.mnuRightClick_Opening);
            // 
            // mnuCopyObject
            // 
            this.mnuCopyObject.Image = ((System.Drawing.Image)(resources.GetObject("mnuCopyObject.Image")));
            this.mnuCopyObject.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.mnuCopyObject.Name = "mnuCopyObject";
            this.mnuCopyObject.Size = new System.Drawing.Size(144, 22);
            this.mnuCopyObject.Click += new System.EventHandler(this.mnuCopyObject_Click);
            // 
            // mnuPasteObject
            // 
            this.mnuPasteObject.Image = ((System.Drawing.Image)(resources.GetObject("mnuPasteObject.Image")));
            this.mnuPasteObject.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.mnuPasteObject.Name = "mnuPasteObject";
            this.mnuPasteObject.Size = new System.Drawing.Size(144, 22);
            this.mnuPasteObject.Click += new System.EventHandler(this.mnuPasteObject_Click);
            // 
            // mnuDelete
            // 
            this.mnuDelete.Image = ((System.Drawing.Image)(resources.GetObject("mnuDelete.Image")));
            this.mnuDelete.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.mnuDelete.Name = "mnuDelete";
            this.mnuDelete.Size = new System.Drawing.Size(144, 22);
            this.mnuDelete.Text = "Remove Item";
            this.mnuDelete.Click += new System.EventHandler(this.mnuRemove_Click);
            // 
            // mnuValves
            // 
            this.mnuValves.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBallValve,
            this.mnuRapValve,
            this.toolStripSeparator1,
            this.mnuDeletePipe});
            this.mnuValves.Name = "mnuValves";
            this.mnuValves.Size = new System.Drawing.Size(68, 76);
            this.ttHover.SetSuperTip(this.mnuValves, null);
            this.mnuValves.Opening += new System.ComponentModel.CancelEventHandler(this.mnuValves_Opening);
            // 
            // mnuBallValve
            // 
            this.mnuBallValve.Name = "mnuBallValve";
            this.mnuBallValve.Size = new System.Drawing.Size(67, 22);
            this.mnuBallValve.Visible = false;
            this.mnuBallValve.Click += new System.EventHandler(this.mnuBallValve_Click);
            // 
            // mnuRapValve
            // 
            this.mnuRapValve.Name = "mnuRapValve";
            this.mnuRapValve.Size = new System.Drawing.Size(67, 22);
            this.mnuRapValve.Visible = false;
            this.mnuRapValve.Click += new System.EventHandler(this.mnuRapValve_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(64, 6);
            this.toolStripSeparator1.Visible = false;
            // 
            // mnuDeletePipe
            // 
            this.mnuDeletePipe.Name = "mnuDeletePipe";
            this.mnuDeletePipe.Size = new System.Drawing.Size(67, 22);
            this.mnuDeletePipe.Click += new System.EventHandler(this.mnuDeletePipe_Click);
            // 
            // ttHover
            // 
            this.ttHover.AutoPopDelay = 1000;
            this.ttHover.ImageIndex = 0;
            this.ttHover.ImageList = this.imageList1;
            this.ttHover.InitialDelay = 100;
            this.ttHover.ReshowDelay = 1;
            this.ttHover.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageList1.Images.SetKeyName(0, "1way_24.bmp");
            this.imageList1.Images.SetKeyName(1, "1way_slim_24.bmp");
            this.imageList1.Images.SetKeyName(2, "2way_24.bmp");
            this.imageList1.Images.SetKeyName(3, "4way_24.bmp");
            this.imageList1.Images.SetKeyName(4, "ceiling_24.bmp");
            this.imageList1.Images.SetKeyName(5, "con_floor_24.bmp");
            this.imageList1.Images.SetKeyName(6, "concealed_duct_24.bmp");
            this.imageList1.Images.SetKeyName(7, "con_high_static_24.bmp");
            this.imageList1.Images.SetKeyName(8, "floor_24.bmp");
            this.imageList1.Images.SetKeyName(9, "wall_24.bmp");
            this.imageList1.Images.SetKeyName(10, "high_static_24.bmp");
            this.imageList1.Images.SetKeyName(11, "4way_compact_24.bmp");
            this.imageList1.Images.SetKeyName(12, "ducted_fc_24.bmp");
            this.imageList1.Images.SetKeyName(13, "floor_ceiling_24.bmp");
            this.imageList1.Images.SetKeyName(14, "concealed_duct_24.bmp");
            // 
            // mnuMulti
            // 
            this.mnuMulti.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCopy,
            this.mnuCopyIndoorsWithPipes,
            this.mnuSetRoom,
            this.mnuGroup,
            this.toolStripSeparator3,
            this.mnuDeleteMulti});
            this.mnuMulti.Name = "mnuMulti";
            this.mnuMulti.Size = new System.Drawing.Size(68, 98);
            this.ttHover.SetSuperTip(this.mnuMulti, null);
            this.mnuMulti.Opening += new System.ComponentModel.CancelEventHandler(this.mnuMulti_Opening);
            // 
            // mnuCopy
            // 
            this.mnuCopy.Image = ((System.Drawing.Image)(resources.GetObject("mnuCopy.Image")));
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.Size = new System.Drawing.Size(67, 22);
            this.mnuCopy.Click += new System.EventHandler(this.mnuCopy_Click);
            // 
            // mnuCopyIndoorsWithPipes
            // 
            this.mnuCopyIndoorsWithPipes.Image = ((System.Drawing.Image)(resources.GetObject("mnuCopy.Image")));
            this.mnuCopyIndoorsWithPipes.Name = "mnuCopyIndoorsWithPipes";
            this.mnuCopyIndoorsWithPipes.Size = new System.Drawing.Size(67, 22);
            this.mnuCopyIndoorsWithPipes.Click += new System.EventHandler(this.mnuCopyIndoorsWithPipes_Click);
            // 
            // mnuSetRoom
            // 
            this.mnuSetRoom.Image = ((System.Drawing.Image)(resources.GetObject("mnuSetRoom.Image")));
            this.mnuSetRoom.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.mnuSetRoom.Name = "mnuSetRoom";
            this.mnuSetRoom.Size = new System.Drawing.Size(67, 22);
            this.mnuSetRoom.Click += new System.EventHandler(this.mnuSetRoom_Click);
            // 
            // mnuGroup
            // 
            this.mnuGroup.Name = "mnuGroup";
            this.mnuGroup.Size = new System.Drawing.Size(67, 22);
            this.mnuGroup.Click += new System.EventHandler(this.mnuGroup_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(64, 6);
            // 
            // mnuDeleteMulti
            // 
            this.mnuDeleteMulti.Image = ((System.Drawing.Image)(resources.GetObject("mnuDeleteMulti.Image")));
            this.mnuDeleteMulti.Name = "mnuDeleteMulti";
            this.mnuDeleteMulti.Size = new System.Drawing.Size(67, 22);
            this.mnuDeleteMulti.Click += new System.EventHandler(this.mnuDeleteMulti_Click);
            // 
            // cmControlWire
            // 
            this.cmControlWire.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDeleteWire});
            this.cmControlWire.Name = "cmControlWire";
            this.cmControlWire.Size = new System.Drawing.Size(68, 26);
            this.ttHover.SetSuperTip(this.cmControlWire, null);
            // 
            // mnuDeleteWire
            // 
            this.mnuDeleteWire.Image = ((System.Drawing.Image)(resources.GetObject("mnuDeleteWire.Image")));
            this.mnuDeleteWire.Name = "mnuDeleteWire";
            this.mnuDeleteWire.Size = new System.Drawing.Size(67, 22);
            this.mnuDeleteWire.Click += new System.EventHandler(this.mnuDeleteWire_Click);
            // 
            // cmRightClikWiring
            // 
            this.cmRightClikWiring.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbGroupStatus,
            this.toolStripSeparator5,
            this.mnuCopyWire,
            this.mnuSingleCopyRight,
            this.toolStripSeparator4,
            this.mnuAddToGroup,
            this.mnuRemoveFromGroup,
            this.mnuRemoveController,
            this.mnuRemoveGroup,
            this.mnuSetMaster,
            this.toolStripSeparator6,
            this.mnuT10,
            this.mnuRemoteSensor,
            this.mnuInterfaceAdaptorForFsm});
            this.cmRightClikWiring.Name = "cmRightClikWiring";
            this.cmRightClikWiring.Size = new System.Drawing.Size(68, 245);
            this.ttHover.SetSuperTip(this.cmRightClikWiring, null);
            this.cmRightClikWiring.Opening += new System.ComponentModel.CancelEventHandler(this.cmRightClickWiring_Opening);
            // 
            // lbGroupStatus
            // 
            this.lbGroupStatus.BackColor = System.Drawing.Color.LightGray;
            this.lbGroupStatus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.lbGroupStatus.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lbGroupStatus.ForeColor = System.Drawing.Color.Navy;
            this.lbGroupStatus.Name = "lbGroupStatus";
            this.lbGroupStatus.Size = new System.Drawing.Size(0, 0);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(64, 6);
            // 
            // mnuCopyWire
            // 
            this.mnuCopyWire.Image = ((System.Drawing.Image)(resources.GetObject("mnuCopyWire.Image")));
            this.mnuCopyWire.Name = "mnuCopyWire";
            this.mnuCopyWire.Size = new System.Drawing.Size(67, 22);
            this.mnuCopyWire.Click += new System.EventHandler(this.mnuCopy_Click);
            // 
            // mnuSingleCopyRight
            // 
            this.mnuSingleCopyRight.Image = ((System.Drawing.Image)(resources.GetObject("mnuSingleCopyRight.Image")));
            this.mnuSingleCopyRight.Name = "mnuSingleCopyRight";
            this.mnuSingleCopyRight.Size = new System.Drawing.Size(67, 22);
            this.mnuSingleCopyRight.Click += new System.EventHandler(this.mnuCopyObject_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(64, 6);
            // 
            // mnuAddToGroup
            // 
            this.mnuAddToGroup.Name = "mnuAddToGroup";
            this.mnuAddToGroup.Size = new System.Drawing.Size(67, 22);
            // 
            // mnuRemoveFromGroup
            // 
            this.mnuRemoveFromGroup.Name = "mnuRemoveFromGroup";
            this.mnuRemoveFromGroup.Size = new System.Drawing.Size(67, 22);
            this.mnuRemoveFromGroup.Click += new System.EventHandler(this.mnuRemoveFromGroup_Click);
            // 
            // mnuRemoveController
            // 
            this.mnuRemoveController.Name = "mnuRemoveController";
            this.mnuRemoveController.Size = new System.Drawing.Size(67, 22);
            this.mnuRemoveController.Click += new System.EventHandler(this.mnuRemoveController_Click);
            // 
            // mnuRemoveGroup
            // 
            this.mnuRemoveGroup.Name = "mnuRemoveGroup";
            this.mnuRemoveGroup.Size = new System.Drawing.Size(67, 22);
            this.mnuRemoveGroup.Click += new System.EventHandler(this.mnuRemoveGroup_Click);
            // 
            // mnuSetMaster
            // 
            this.mnuSetMaster.Name = "mnuSetMaster";
            this.mnuSetMaster.Size = new System.Drawing.Size(67, 22);
            this.mnuSetMaster.Click += new System.EventHandler(this.mnuSetMaster_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(64, 6);
            // 
            // mnuT10
            // 
            this.mnuT10.Image = ((System.Drawing.Image)(resources.GetObject("mnuT10.Image")));
            this.mnuT10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuT10.Name = "mnuT10";
            this.mnuT10.Size = new System.Drawing.Size(67, 22);
            this.mnuT10.Click += new System.EventHandler(this.mnuT10_Click);
            // 
            // mnuInterfaceAdaptorForFsm
            // 
            this.mnuInterfaceAdaptorForFsm.Image = ((System.Drawing.Image)(resources.GetObject("mnuInterfaceAdaptor_for_FSM.Image")));
            this.mnuInterfaceAdaptorForFsm.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuInterfaceAdaptorForFsm.Name = "mnuInterfaceAdaptorForFsm";
            this.mnuInterfaceAdaptorForFsm.Size = new System.Drawing.Size(67, 22);
            this.mnuInterfaceAdaptorForFsm.Click += new System.EventHandler(this.mnuInterfaceAdaptorForFsm_Click);
            // 
            // mnuRemoteSensor
            // 
            this.mnuRemoteSensor.Image = ((System.Drawing.Image)(resources.GetObject("mnuRemoteSensor.Image")));
            this.mnuRemoteSensor.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.mnuRemoteSensor.Name = "mnuRemoteSensor";
            this.mnuRemoteSensor.Size = new System.Drawing.Size(67, 22);
            this.mnuRemoteSensor.Click += new System.EventHandler(this.mnuRemoteSensor_Click);
            // 
            // mnuSchedTimer
            // 
            this.mnuSchedTimer.Image = ((System.Drawing.Image)(resources.GetObject("mnuSchedTimer.Image")));
            this.mnuSchedTimer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuSchedTimer.Name = "mnuSchedTimer";
            this.mnuSchedTimer.Size = new System.Drawing.Size(67, 22);
            this.mnuSchedTimer.Click += new System.EventHandler(this.mnuSchedTimer_Click);
            // 
            // cmRightClickBranch
            // 
            this.cmRightClickBranch.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPrintFromBranch,
            this.mnuConvertHeader,
            this.mnuChangeHeader});
            this.cmRightClickBranch.Name = "mnuRightClick";
            this.cmRightClickBranch.Size = new System.Drawing.Size(181, 70);
            this.ttHover.SetSuperTip(this.cmRightClickBranch, null);
            this.cmRightClickBranch.Opening += new System.ComponentModel.CancelEventHandler(this.cmRightClickBranch_Opening);
            // 
            // mnuPrintFromBranch
            // 
            this.mnuPrintFromBranch.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.mnuPrintFromBranch.Name = "mnuPrintFromBranch";
            this.mnuPrintFromBranch.Size = new System.Drawing.Size(180, 22);
            this.mnuPrintFromBranch.Click += new System.EventHandler(this.mnuPrintFromBranch_Click);
            // 
            // mnuConvertHeader
            // 
            this.mnuConvertHeader.Name = "mnuConvertHeader";
            this.mnuConvertHeader.Size = new System.Drawing.Size(180, 22);
            this.mnuConvertHeader.Text = "toolStripMenuItem1";
            this.mnuConvertHeader.Click += new System.EventHandler(this.mnuConvertHeader_Click);
            // 
            // mnuChangeHeader
            // 
            this.mnuChangeHeader.Name = "mnuChangeHeader";
            this.mnuChangeHeader.Size = new System.Drawing.Size(180, 22);
            this.mnuChangeHeader.Text = "toolStripMenuItem1";
            this.mnuChangeHeader.Click += new System.EventHandler(this.mnuChangeHeader_Click);
            // 
            // cmBallValve
            // 
            this.cmBallValve.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDeleteBallValve});
            this.cmBallValve.Name = "cmBallValve";
            this.cmBallValve.Size = new System.Drawing.Size(161, 26);
            this.ttHover.SetSuperTip(this.cmBallValve, null);
            // 
            // mnuDeleteBallValve
            // 
            this.mnuDeleteBallValve.Image = ((System.Drawing.Image)(resources.GetObject("mnuDeleteBallValve.Image")));
            this.mnuDeleteBallValve.Name = "mnuDeleteBallValve";
            this.mnuDeleteBallValve.Size = new System.Drawing.Size(160, 22);
            this.mnuDeleteBallValve.Text = "Delete Ball Valve";
            this.mnuDeleteBallValve.Click += new System.EventHandler(this.mnuDeleteBallValve_Click);
            // 
            // cmDeleteController
            // 
            this.cmDeleteController.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDeleteController,
            this.mnuRemoveScheduleTimer});
            this.cmDeleteController.Name = "cmDeleteController";
            this.cmDeleteController.Size = new System.Drawing.Size(166, 48);
            this.ttHover.SetSuperTip(this.cmDeleteController, null);
            // 
            // mnuDeleteController
            // 
            this.mnuDeleteController.Image = ((System.Drawing.Image)(resources.GetObject("mnuDeleteController.Image")));
            this.mnuDeleteController.Name = "mnuDeleteController";
            this.mnuDeleteController.Size = new System.Drawing.Size(165, 22);
            this.mnuDeleteController.Text = "delController";
            this.mnuDeleteController.Click += new System.EventHandler(this.mnuDeleteController_Click);
            // 
            // mnuRemoveScheduleTimer
            // 
            this.mnuRemoveScheduleTimer.Image = ((System.Drawing.Image)(resources.GetObject("mnuRemoveScheduleTimer.Image")));
            this.mnuRemoveScheduleTimer.Name = "mnuRemoveScheduleTimer";
            this.mnuRemoveScheduleTimer.Size = new System.Drawing.Size(165, 22);
            this.mnuRemoveScheduleTimer.Text = "remove Schedule";
            this.mnuRemoveScheduleTimer.Click += new System.EventHandler(this.mnuRemoveScheduleTimer_Click);
            // 
            // imageList2
            // 
            this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList2.ImageSize = new System.Drawing.Size(100, 40);
            this.imageList2.TransparentColor = System.Drawing.Color.Fuchsia;
            this.AutoScrollMargin = new System.Drawing.Size(100, 100);
            this.ttHover.SetSuperTip(this, null);
            this.mnuRightClick.ResumeLayout(false);
            this.mnuValves.ResumeLayout(false);
            this.mnuMulti.ResumeLayout(false);
            this.cmControlWire.ResumeLayout(false);
            this.cmRightClikWiring.ResumeLayout(false);
            this.cmRightClickBranch.ResumeLayout(false);
            this.cmBallValve.ResumeLayout(false);
            this.cmDeleteController.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void mnuRemoveScheduleTimer_Click(object sender, EventArgs e) {

            // Reads the controller from the Tag of the sibling delete item in the same menu; a
            // null or non-controller Tag does nothing.
            if (mnuDeleteController.Tag != null) {
                if (mnuDeleteController.Tag is TSystemController) {
                    TSystemController ctr = (TSystemController)mnuDeleteController.Tag;
                    ctr.schedualControl = null;
                    PreDraw();
                }
            }
        }

        #endregion
    }
}
