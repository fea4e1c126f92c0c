namespace ValnoVo
{
    partial class TfrmControlsTreeView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("AMY", 2, 2);
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("I.C.", 3, 3);
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("E.S.", 4, 4);
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("C.A.(Pulse Metering)", 1, 1);
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Link", 6, 6);
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("OU S/P", 7, 7);
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("S.C.", 8, 8);
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("IU S/P", 9, 9);
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("LONWorks", 10, 10);
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("ON/OFF", 11, 11);
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("S.T.", 12, 12);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TfrmControlsTreeView));
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.button1 = new System.Windows.Forms.Button();
            this.treeView2 = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageListDrag = new System.Windows.Forms.ImageList(this.components);
            this.btnSave = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnRefreshSystems = new System.Windows.Forms.Button();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.AllowDrop = true;
            this.treeView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView1.HotTracking = true;
            this.treeView1.Location = new System.Drawing.Point(3, 7);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(508, 541);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCollapse);
            this.treeView1.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterExpand);
            this.treeView1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseMove);
            this.treeView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseUp);
            // 
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.button1.Location = new System.Drawing.Point(66, 320);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 22);
            this.button1.TabIndex = 1;
            this.button1.Text = "Add System";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // treeView2
            // 
            this.treeView2.AllowDrop = true;
            this.treeView2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView2.HotTracking = true;
            this.treeView2.ImageIndex = 0;
            this.treeView2.ImageList = this.imageList1;
            this.treeView2.ItemHeight = 18;
            this.treeView2.LabelEdit = true;
            this.treeView2.Location = new System.Drawing.Point(3, 7);
            this.treeView2.MinimumSize = new System.Drawing.Size(200, 4);
            this.treeView2.Name = "treeView2";
            treeNode1.ImageIndex = 2;
            treeNode1.Name = "AMY";
            treeNode1.SelectedImageIndex = 2;
            treeNode1.Text = "AMY";
            treeNode2.ImageIndex = 3;
            treeNode2.Name = "I.C.";
            treeNode2.SelectedImageIndex = 3;
            treeNode2.Text = "I.C.";
            treeNode3.ImageIndex = 4;
            treeNode3.Name = "E.S.";
            treeNode3.SelectedImageIndex = 4;
            treeNode3.Text = "E.S.";
            treeNode4.ImageIndex = 1;
            treeNode4.Name = "C.A.(Pulse Metering)";
            treeNode4.SelectedImageIndex = 1;
            treeNode4.Text = "C.A.(Pulse Metering)";
            treeNode5.ImageIndex = 6;
            treeNode5.Name = "Link";
            treeNode5.SelectedImageIndex = 6;
            treeNode5.Text = "Link";
            treeNode6.ImageIndex = 7;
            treeNode6.Name = "OU S/P";
            treeNode6.SelectedImageIndex = 7;
            treeNode6.Text = "OU S/P";
            treeNode7.ImageIndex = 8;
            treeNode7.Name = "S.C.";
            treeNode7.SelectedImageIndex = 8;
            treeNode7.Text = "S.C.";
            treeNode8.ImageIndex = 9;
            treeNode8.Name = "IU S/P";
            treeNode8.SelectedImageIndex = 9;
            treeNode8.Text = "IU S/P";
            treeNode9.ImageIndex = 10;
            treeNode9.Name = "LONWorks";
            treeNode9.SelectedImageIndex = 10;
            treeNode9.Text = "LONWorks";
            treeNode10.ImageIndex = 11;
            treeNode10.Name = "ON/OFF";
            treeNode10.SelectedImageIndex = 11;
            treeNode10.Text = "ON/OFF";
            treeNode11.ImageIndex = 12;
            treeNode11.Name = "S.T.";
            treeNode11.SelectedImageIndex = 12;
            treeNode11.Text = "S.T.";
            this.treeView2.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode6,
            treeNode7,
            treeNode8,
            treeNode9,
            treeNode10,
            treeNode11});
            this.treeView2.SelectedImageIndex = 0;
            this.treeView2.Size = new System.Drawing.Size(234, 279);
            this.treeView2.TabIndex = 2;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "1040.bmp");
            this.imageList1.Images.SetKeyName(1, "comms_adaptor.bmp");
            this.imageList1.Images.SetKeyName(2, "16_monitor.png");
            this.imageList1.Images.SetKeyName(3, "SHA-KT256BG_2.bmp");
            this.imageList1.Images.SetKeyName(4, "POUSSOIR.BMP");
            this.imageList1.Images.SetKeyName(5, "comms_adaptor.bmp");
            this.imageList1.Images.SetKeyName(6, "LINK3.BMP");
            this.imageList1.Images.SetKeyName(7, "ACC-XSP4U1G_2.bmp");
            this.imageList1.Images.SetKeyName(8, "system_controller4.bmp");
            this.imageList1.Images.SetKeyName(9, "accsp16tag1.bmp");
            this.imageList1.Images.SetKeyName(10, "LONWorks2.bmp");
            this.imageList1.Images.SetKeyName(11, "power.bmp");
            this.imageList1.Images.SetKeyName(12, "CLOCK.BMP");
            this.imageList1.Images.SetKeyName(13, "bullet_ball_glass_red5.png");
            this.imageList1.Images.SetKeyName(14, "system_controller.bmp");
            this.imageList1.Images.SetKeyName(15, "system_controller1.bmp");
            this.imageList1.Images.SetKeyName(16, "system_controller2.bmp");
            this.imageList1.Images.SetKeyName(17, "");
            this.imageList1.Images.SetKeyName(18, "");
            this.imageList1.Images.SetKeyName(19, "");
            this.imageList1.Images.SetKeyName(20, "SHA-KT256BG.bmp");
            this.imageList1.Images.SetKeyName(21, "system_controller3.bmp");
            this.imageList1.Images.SetKeyName(22, "ACC-XSP4U1G.bmp");
            this.imageList1.Images.SetKeyName(23, "bullet_ball_glass_red1.bmp");
            this.imageList1.Images.SetKeyName(24, "bullet_ball_glass_red2.png");
            this.imageList1.Images.SetKeyName(25, "bullet_ball_glass_red4.png");
            this.imageList1.Images.SetKeyName(26, "input_terminal.bmp");
            this.imageList1.Images.SetKeyName(27, "T10_16.png");
            this.imageList1.Images.SetKeyName(28, "remote_sensor_16.png");
            this.imageList1.Images.SetKeyName(29, "remote_simplified_16.png");
            this.imageList1.Images.SetKeyName(30, "remote_standard_16.png");
            this.imageList1.Images.SetKeyName(31, "remote_wireless_16.png");
            this.imageList1.Images.SetKeyName(32, "seri_para_16.png");
            this.imageList1.Images.SetKeyName(33, "interface_adaptor_16.png");
            this.imageList1.Images.SetKeyName(34, "econavi_sensor_16.png");
            // 
            // imageListDrag
            // 
            this.imageListDrag.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListDrag.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListDrag.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSave.Location = new System.Drawing.Point(66, 365);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 22);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Visible = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnLoad.Location = new System.Drawing.Point(66, 393);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(75, 22);
            this.btnLoad.TabIndex = 4;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Visible = false;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnRefreshSystems
            // 
            this.btnRefreshSystems.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnRefreshSystems.Location = new System.Drawing.Point(53, 292);
            this.btnRefreshSystems.Name = "btnRefreshSystems";
            this.btnRefreshSystems.Size = new System.Drawing.Size(102, 22);
            this.btnRefreshSystems.TabIndex = 5;
            this.btnRefreshSystems.Text = "Refresh Systems";
            this.btnRefreshSystems.UseVisualStyleBackColor = true;
            this.btnRefreshSystems.Visible = false;
            this.btnRefreshSystems.Click += new System.EventHandler(this.btnRefreshSystems_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.btnLoad);
            this.splitContainer2.Panel1.Controls.Add(this.btnSave);
            this.splitContainer2.Panel1.Controls.Add(this.button1);
            this.splitContainer2.Panel1.Controls.Add(this.btnRefreshSystems);
            this.splitContainer2.Panel1.Controls.Add(this.treeView2);
            this.splitContainer2.Panel1MinSize = 240;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.treeView1);
            this.splitContainer2.Size = new System.Drawing.Size(753, 556);
            this.splitContainer2.SplitterDistance = 240;
            this.splitContainer2.SplitterWidth = 2;
            this.splitContainer2.TabIndex = 0;
            // 
            // toolTip1
            // 
            this.toolTip1.BackColor = System.Drawing.Color.LightCoral;
            this.toolTip1.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTip1_Draw);
            // 
            // TfrmControlsTreeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(753, 555);
            this.Controls.Add(this.splitContainer2);
            this.Name = "TfrmControlsTreeView";
            this.Text = "TfrmControlsTreeView";
            this.TransparencyKey = System.Drawing.Color.Fuchsia;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void fancyInitializeComponent()
        {

            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TreeView treeView2;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button btnRefreshSystems;
        private System.Windows.Forms.SplitContainer splitContainer2;
        public System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
