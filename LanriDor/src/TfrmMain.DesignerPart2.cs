/*
 * Builds the main form's docked side windows, toolbars and tabbed MDI area. Each window-menu
 * button carries its dock panel in Tag, and they share one click handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraBars;

using LanriDor.Properties;
using LanguageSelector;
using Vrf.Core;
using Vrf.Persistence;
using Vrf.Dxf;
using VrfPrintExtension;
using Apitron.PDF.Rasterizer.Configuration;
using System.Collections.Generic;
using Vrf.Report;
using Vrf.Design;
using Vrf.Presentation;
using Ionic.Zip;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Vrf.Actions;

namespace LanriDor
{
    public partial class TfrmMain : Form
    {

        #region Designer

        /// <summary>
        /// The closing EndInit and ResumeLayout calls must stay after every property assignment, so
        /// each component applies its settings and lays out once.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TfrmMain));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            //// 
            //// barWindows
            //// 
            this.barWindows.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barWindows.Caption = "xWindows";
            this.barWindows.DropDownControl = this.popupWindows;
            this.barWindows.Id = 70;
            this.barWindows.Name = "barWindows";
            //// 
            //// popupWindows
            //// 
            this.popupWindows.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barThumbnailWindow),
            new DevExpress.XtraBars.LinkPersistInfo(this.barInformationWindow),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLengthRestrictionWindow),
            new DevExpress.XtraBars.LinkPersistInfo(this.barDutiesWindow),
            new DevExpress.XtraBars.LinkPersistInfo(this.barProjectExplorerWindow),
            new DevExpress.XtraBars.LinkPersistInfo(this.barToolboxWindow)});
            this.popupWindows.Manager = this.barManager;
            this.popupWindows.Name = "popupWindows";
            this.popupWindows.Popup += new System.EventHandler(this.OnPopUpWindowsMenu);
            //// 
            //// barThumbnailWindow
            //// 
            this.barThumbnailWindow.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barThumbnailWindow.Caption = "xThumbnail";
            this.barThumbnailWindow.CloseSubMenuOnClick = false;
            this.barThumbnailWindow.Id = 64;
            this.barThumbnailWindow.Name = "barThumbnailWindow";
            this.barThumbnailWindow.Tag = ((object)(this.thumbnailDockPanel));
            this.barThumbnailWindow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnWindowButtonClick);
            //// 
            //// thumbnailDockPanel
            //// 
            this.thumbnailDockPanel.Controls.Add(this.thumbnailControlContainer);
            this.thumbnailDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.thumbnailDockPanel.FloatSize = new System.Drawing.Size(266, 183);
            this.thumbnailDockPanel.FloatVertical = true;
            this.thumbnailDockPanel.ID = new System.Guid("33312dde-542d-452c-89ef-e17e50f97117");
            this.thumbnailDockPanel.Location = new System.Drawing.Point(4, 21);
            this.thumbnailDockPanel.Name = "thumbnailDockPanel";
            this.thumbnailDockPanel.Size = new System.Drawing.Size(310, 172);
            this.thumbnailDockPanel.Text = "xThumbnail window";
            this.thumbnailDockPanel.ClosingPanel += new DevExpress.XtraBars.Docking.DockPanelCancelEventHandler(this.OnClosingDockPanel);
            //// 
            //// thumbnailControlContainer
            //// 
            this.thumbnailControlContainer.Location = new System.Drawing.Point(0, 0);
            this.thumbnailControlContainer.Name = "thumbnailControlContainer";
            this.thumbnailControlContainer.Size = new System.Drawing.Size(310, 172);
            this.thumbnailControlContainer.TabIndex = 0;
            //// 
            //// barInformationWindow
            //// 
            this.barInformationWindow.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barInformationWindow.Caption = "xInformation";
            this.barInformationWindow.CloseSubMenuOnClick = false;
            this.barInformationWindow.Id = 65;
            this.barInformationWindow.Name = "barInformationWindow";
            this.barInformationWindow.Tag = ((object)(this.informationDockPanel));
            this.barInformationWindow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnWindowButtonClick);
            //// 
            //// informationDockPanel
            //// 
            this.informationDockPanel.Controls.Add(this.informationControlContainer);
            this.informationDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.informationDockPanel.FloatSize = new System.Drawing.Size(349, 172);
            this.informationDockPanel.FloatVertical = true;
            this.informationDockPanel.ID = new System.Guid("33e0ff95-8dd1-4214-a430-ae6943429978");
            this.informationDockPanel.Location = new System.Drawing.Point(4, 21);
            this.informationDockPanel.Name = "informationDockPanel";
            this.informationDockPanel.Size = new System.Drawing.Size(310, 172);
            this.informationDockPanel.Text = "xInformation";
            this.informationDockPanel.ClosingPanel += new DevExpress.XtraBars.Docking.DockPanelCancelEventHandler(this.OnClosingDockPanel);
            //// 
            //// informationControlContainer
            //// 
            this.informationControlContainer.Controls.Add(this.tabControlInformation);
            this.informationControlContainer.Location = new System.Drawing.Point(0, 0);
            this.informationControlContainer.Name = "informationControlContainer";
            this.informationControlContainer.Size = new System.Drawing.Size(310, 172);
            this.informationControlContainer.TabIndex = 0;
            //// 
            //// tabControlInformation
            //// 
            this.tabControlInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlInformation.Location = new System.Drawing.Point(0, 0);
            this.tabControlInformation.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tabControlInformation.LookAndFeel.UseWindowsXPTheme = true;
            this.tabControlInformation.Name = "tabControlInformation";
            this.tabControlInformation.SelectedTabPage = this.tabPiping;
            this.tabControlInformation.Size = new System.Drawing.Size(310, 172);
            this.tabControlInformation.TabIndex = 0;
            this.tabControlInformation.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPiping,
            this.tabBranches,
            this.tabProjectOverView});
            //// 
            //// tabPiping
            //// 
            this.tabPiping.AutoScroll = true;
            this.tabPiping.Controls.Add(this.lstPipeDiameters);
            this.tabPiping.Name = "tabPiping";
            this.tabPiping.Padding = new System.Windows.Forms.Padding(3);
            this.tabPiping.Size = new System.Drawing.Size(302, 144);
            this.tabPiping.Text = "Piping";
            //// 
            //// lstPipeDiameters
            //// 
            this.lstPipeDiameters.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chCode,
            this.chTube,
            this.chSize,
            this.chDischarge,
            this.chTotalLength});
            this.lstPipeDiameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstPipeDiameters.FullRowSelect = true;
            this.lstPipeDiameters.GridLines = true;
            this.lstPipeDiameters.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstPipeDiameters.Location = new System.Drawing.Point(3, 3);
            this.lstPipeDiameters.MultiSelect = false;
            this.lstPipeDiameters.Name = "lstPipeDiameters";
            this.lstPipeDiameters.Size = new System.Drawing.Size(296, 138);
            this.lstPipeDiameters.TabIndex = 21;
            this.lstPipeDiameters.UseCompatibleStateImageBehavior = false;
            this.lstPipeDiameters.View = System.Windows.Forms.View.Details;
            //// 
            //// chCode
            //// 
            this.chCode.Text = "XCode";
            this.chCode.Width = 52;
            //// 
            //// chTube
            //// 
            this.chTube.Text = "XLiquid";
            this.chTube.Width = 57;
            //// 
            //// chSize
            //// 
            this.chSize.Text = "XSuction";
            this.chSize.Width = 54;
            //// 
            //// chDischarge
            //// 
            this.chDischarge.Text = "XDischarge";
            this.chDischarge.Width = 55;
            //// 
            //// chTotalLength
            //// 
            this.chTotalLength.Text = "Length";
            this.chTotalLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //// 
            //// tabBranches
            //// 
            this.tabBranches.AutoScroll = true;
            this.tabBranches.Controls.Add(this.lstBranches1);
            this.tabBranches.Name = "tabBranches";
            this.tabBranches.Padding = new System.Windows.Forms.Padding(3);
            this.tabBranches.Size = new System.Drawing.Size(302, 144);
            this.tabBranches.Text = "Branches";
            //// 
            //// lstBranches1
            //// 
            this.lstBranches1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colListCode,
            this.colListModel,
            this.colListQty});
            this.lstBranches1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstBranches1.FullRowSelect = true;
            this.lstBranches1.GridLines = true;
            this.lstBranches1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstBranches1.Location = new System.Drawing.Point(3, 3);
            this.lstBranches1.MultiSelect = false;
            this.lstBranches1.Name = "lstBranches1";
            this.lstBranches1.Size = new System.Drawing.Size(296, 138);
            this.lstBranches1.SmallImageList = this.imgListBranches;
            this.lstBranches1.TabIndex = 7;
            this.lstBranches1.UseCompatibleStateImageBehavior = false;
            this.lstBranches1.View = System.Windows.Forms.View.Details;
            //// 
            //// colListCode
            //// 
            this.colListCode.Text = "XCode";
            this.colListCode.Width = 64;
            //// 
            //// colListModel
            //// 
            this.colListModel.Text = "XModel";
            this.colListModel.Width = 127;
            //// 
            //// colListQty
            //// 
            this.colListQty.Text = "XQty";
            //// 
            //// imgListBranches
            //// 
            this.imgListBranches.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListBranches.ImageStream")));
            this.imgListBranches.TransparentColor = System.Drawing.Color.White;
            this.imgListBranches.Images.SetKeyName(0, "Tbranch_list.bmp");
            this.imgListBranches.Images.SetKeyName(1, "branch_list.bmp");
            this.imgListBranches.Images.SetKeyName(2, "svk_branch.bmp");
            this.imgListBranches.Images.SetKeyName(3, "ball_valve_branch.bmp");
            this.imgListBranches.Images.SetKeyName(4, "RapValve_branch.bmp");
            this.imgListBranches.Images.SetKeyName(5, "header.bmp");
            this.imgListBranches.Images.SetKeyName(6, "externalExpansionValve.bmp");
            //// 
            //// tabProjectOverView
            //// 
            this.tabProjectOverView.Controls.Add(this.lstProjectDiameter);
            this.tabProjectOverView.Controls.Add(this.gridControl1);
            this.tabProjectOverView.Name = "tabProjectOverView";
            this.tabProjectOverView.Padding = new System.Windows.Forms.Padding(3);
            this.tabProjectOverView.Size = new System.Drawing.Size(302, 144);
            this.tabProjectOverView.Text = "Project Overview";
            //// 
            //// lstProjectDiameter
            //// 
            this.lstProjectDiameter.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader16,
            this.columnHeader20});
            this.lstProjectDiameter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstProjectDiameter.FullRowSelect = true;
            this.lstProjectDiameter.GridLines = true;
            this.lstProjectDiameter.Location = new System.Drawing.Point(3, 3);
            this.lstProjectDiameter.Name = "lstProjectDiameter";
            this.lstProjectDiameter.Size = new System.Drawing.Size(296, 138);
            this.lstProjectDiameter.TabIndex = 5;
            this.lstProjectDiameter.UseCompatibleStateImageBehavior = false;
            this.lstProjectDiameter.View = System.Windows.Forms.View.Details;
            //// 
            //// columnHeader16
            //// 
            this.columnHeader16.Text = "Diameter";
            this.columnHeader16.Width = 64;
            //// 
            //// columnHeader20
            //// 
            this.columnHeader20.Text = "Length";
            this.columnHeader20.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //// 
            //// gridControl1
            //// 
            this.gridControl1.DataMember = "Table1";
            this.gridControl1.DataSource = this.dsEquipment;
            this.gridControl1.EmbeddedNavigator.Name = "";
            //// 
            //// gridControl1.LevelTree
            //// 
            gridLevelNode1.RelationName = "Level1";
            this.gridControl1.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridControl1.Location = new System.Drawing.Point(6, 201);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(237, 385);
            this.gridControl1.TabIndex = 18;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridControl1.Visible = false;
            //// 
            //// dsEquipment
            //// 
            this.dsEquipment.DataSetName = "NewDataSet";
            this.dsEquipment.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1});
            //// 
            //// dataTable1
            //// 
            this.dataTable1.TableName = "Table1";
            //// 
            //// gridView1
            //// 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            //// 
            //// barLengthRestrictionWindow
            //// 
            this.barLengthRestrictionWindow.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barLengthRestrictionWindow.Caption = "xLength restrinction";
            this.barLengthRestrictionWindow.CloseSubMenuOnClick = false;
            this.barLengthRestrictionWindow.Id = 66;
            this.barLengthRestrictionWindow.Name = "barLengthRestrictionWindow";
            this.barLengthRestrictionWindow.Tag = ((object)(this.lengthRestrictionsDockPanel));
            this.barLengthRestrictionWindow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnWindowButtonClick);
            //// 
            //// lengthRestrictionsDockPanel
            //// 
            this.lengthRestrictionsDockPanel.Controls.Add(this.controlContainer3);
            this.lengthRestrictionsDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.lengthRestrictionsDockPanel.FloatSize = new System.Drawing.Size(303, 356);
            this.lengthRestrictionsDockPanel.ID = new System.Guid("6697c222-90a4-4da5-a6cd-6d701f632182");
            this.lengthRestrictionsDockPanel.Location = new System.Drawing.Point(4, 21);
            this.lengthRestrictionsDockPanel.Name = "lengthRestrictionsDockPanel";
            this.lengthRestrictionsDockPanel.Size = new System.Drawing.Size(310, 415);
            this.lengthRestrictionsDockPanel.Text = "xLength restriction ";
            //// 
            //// controlContainer3
            //// 
            this.controlContainer3.Controls.Add(this.lengthRestrictionTabControl);
            this.controlContainer3.Location = new System.Drawing.Point(0, 0);
            this.controlContainer3.Name = "controlContainer3";
            this.controlContainer3.Size = new System.Drawing.Size(310, 415);
            this.controlContainer3.TabIndex = 0;
            //// 
            //// lengthRestrictionTabControl
            //// 
            this.lengthRestrictionTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lengthRestrictionTabControl.Location = new System.Drawing.Point(0, 0);
            this.lengthRestrictionTabControl.Name = "lengthRestrictionTabControl";
            this.lengthRestrictionTabControl.SelectedTabPage = this.lengthRestrictionTabPage;
            this.lengthRestrictionTabControl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.lengthRestrictionTabControl.Size = new System.Drawing.Size(310, 415);
            this.lengthRestrictionTabControl.TabIndex = 0;
            this.lengthRestrictionTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.lengthRestrictionTabPage});
            this.lengthRestrictionTabControl.Text = "xtraTabControl1";
            //// 
            //// lengthRestrictionTabPage
            //// 
            this.lengthRestrictionTabPage.Controls.Add(this.flowLayoutPanel1);
            this.lengthRestrictionTabPage.Name = "lengthRestrictionTabPage";
            this.lengthRestrictionTabPage.Size = new System.Drawing.Size(301, 406);
            this.lengthRestrictionTabPage.Text = "xLenghtRestrictionTabPage";
            //// 
            //// flowLayoutPanel1
            //// 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Controls.Add(this.RestrictionsSet1);
            this.flowLayoutPanel1.Controls.Add(this.RestrictionsSet2);
            this.flowLayoutPanel1.Controls.Add(this.RestrictionsSet10);
            this.flowLayoutPanel1.Controls.Add(this.RestrictionsSet3);
            this.flowLayoutPanel1.Controls.Add(this.RestrictionsSet4);
            this.flowLayoutPanel1.Controls.Add(this.RestrictionsSet5);
            this.flowLayoutPanel1.Controls.Add(this.RestrictionsSet11);
            this.flowLayoutPanel1.Controls.Add(this.RestrictionsSet12);
            this.flowLayoutPanel1.Controls.Add(this.RestrictionsSet6);
            this.flowLayoutPanel1.Controls.Add(this.lbHeightRestrictions);
            this.flowLayoutPanel1.Controls.Add(this.RestrictionsSet7);
            this.flowLayoutPanel1.Controls.Add(this.RestrictionsSet8);
            this.flowLayoutPanel1.Controls.Add(this.RestrictionsSet9);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(301, 406);
            this.flowLayoutPanel1.TabIndex = 200;
            //// 
            //// RestrictionsSet1
            //// 
            this.RestrictionsSet1.Controls.Add(this.lbOf1);
            this.RestrictionsSet1.Controls.Add(this.lbMaxMaxTubingLength);
            this.RestrictionsSet1.Controls.Add(this.lbTotalPipeUsed);
            this.RestrictionsSet1.Controls.Add(this.lbMaxTubingLength);
            this.RestrictionsSet1.Location = new System.Drawing.Point(1, 1);
            this.RestrictionsSet1.Margin = new System.Windows.Forms.Padding(1);
            this.RestrictionsSet1.Name = "RestrictionsSet1";
            this.RestrictionsSet1.Size = new System.Drawing.Size(290, 34);
            this.RestrictionsSet1.TabIndex = 190;
            //// 
            //// lbOf1
            //// 
            this.lbOf1.Location = new System.Drawing.Point(191, 18);
            this.lbOf1.Name = "lbOf1";
            this.lbOf1.Size = new System.Drawing.Size(10, 13);
            this.lbOf1.TabIndex = 160;
            this.lbOf1.Text = "of";
            //// 
            //// lbMaxMaxTubingLength
            //// 
            this.lbMaxMaxTubingLength.Location = new System.Drawing.Point(219, 18);
            this.lbMaxMaxTubingLength.Name = "lbMaxMaxTubingLength";
            this.lbMaxMaxTubingLength.Size = new System.Drawing.Size(23, 13);
            this.lbMaxMaxTubingLength.TabIndex = 161;
            this.lbMaxMaxTubingLength.Text = "80 m";
            //// 
            //// lbTotalPipeUsed
            //// 
            this.lbTotalPipeUsed.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTotalPipeUsed.Appearance.Options.UseFont = true;
            this.lbTotalPipeUsed.AutoEllipsis = true;
            this.lbTotalPipeUsed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbTotalPipeUsed.Location = new System.Drawing.Point(8, 3);
            this.lbTotalPipeUsed.Name = "lbTotalPipeUsed";
            this.lbTotalPipeUsed.Size = new System.Drawing.Size(250, 13);
            this.lbTotalPipeUsed.TabIndex = 159;
            this.lbTotalPipeUsed.Text = "XMax Tubing Length";
            //// 
            //// lbMaxTubingLength
            //// 
            this.lbMaxTubingLength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbMaxTubingLength.Location = new System.Drawing.Point(133, 18);
            this.lbMaxTubingLength.Name = "lbMaxTubingLength";
            this.lbMaxTubingLength.Size = new System.Drawing.Size(48, 13);
            this.lbMaxTubingLength.TabIndex = 158;
            this.lbMaxTubingLength.Text = "0";
            //// 
            //// RestrictionsSet2
            //// 
            this.RestrictionsSet2.Controls.Add(this.lbMainTubingLengthEquivalent);
            this.RestrictionsSet2.Controls.Add(this.lbMaxMainTubingLength);
            this.RestrictionsSet2.Controls.Add(this.lbOf2);
            this.RestrictionsSet2.Controls.Add(this.lbMainTubingLength);
            this.RestrictionsSet2.Location = new System.Drawing.Point(1, 37);
            this.RestrictionsSet2.Margin = new System.Windows.Forms.Padding(1);
            this.RestrictionsSet2.Name = "RestrictionsSet2";
            this.RestrictionsSet2.Size = new System.Drawing.Size(290, 34);
            this.RestrictionsSet2.TabIndex = 191;
            //// 
            //// lbMainTubingLengthEquivalent
            //// 
            this.lbMainTubingLengthEquivalent.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMainTubingLengthEquivalent.Appearance.Options.UseFont = true;
            this.lbMainTubingLengthEquivalent.AutoEllipsis = true;
            this.lbMainTubingLengthEquivalent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbMainTubingLengthEquivalent.Location = new System.Drawing.Point(8, 3);
            this.lbMainTubingLengthEquivalent.Name = "lbMainTubingLengthEquivalent";
            this.lbMainTubingLengthEquivalent.Size = new System.Drawing.Size(250, 13);
            this.lbMainTubingLengthEquivalent.TabIndex = 192;
            this.lbMainTubingLengthEquivalent.Text = "XMain Tubing Length (Actual/Equivalent)";
            //// 
            //// lbMaxMainTubingLength
            //// 
            this.lbMaxMainTubingLength.Location = new System.Drawing.Point(219, 19);
            this.lbMaxMainTubingLength.Name = "lbMaxMainTubingLength";
            this.lbMaxMainTubingLength.Size = new System.Drawing.Size(29, 13);
            this.lbMaxMainTubingLength.TabIndex = 191;
            this.lbMaxMainTubingLength.Text = "175 m";
            //// 
            //// lbOf2
            //// 
            this.lbOf2.Location = new System.Drawing.Point(191, 19);
            this.lbOf2.Name = "lbOf2";
            this.lbOf2.Size = new System.Drawing.Size(10, 13);
            this.lbOf2.TabIndex = 190;
            this.lbOf2.Text = "of";
            //// 
            //// lbMainTubingLength
            //// 
            this.lbMainTubingLength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbMainTubingLength.Location = new System.Drawing.Point(133, 19);
            this.lbMainTubingLength.Name = "lbMainTubingLength";
            this.lbMainTubingLength.Size = new System.Drawing.Size(48, 13);
            this.lbMainTubingLength.TabIndex = 189;
            this.lbMainTubingLength.Text = "0";
            //// 
            //// RestrictionsSet10
            //// 
            this.RestrictionsSet10.Controls.Add(this.labelControl1);
            this.RestrictionsSet10.Controls.Add(this.lbLongestToShortest);
            this.RestrictionsSet10.Controls.Add(this.lbLongestToShortestValue);
            this.RestrictionsSet10.Controls.Add(this.lbMaxLongShortBranch);
            this.RestrictionsSet10.Location = new System.Drawing.Point(1, 73);
            this.RestrictionsSet10.Margin = new System.Windows.Forms.Padding(1);
            this.RestrictionsSet10.Name = "RestrictionsSet10";
            this.RestrictionsSet10.Size = new System.Drawing.Size(290, 34);
            this.RestrictionsSet10.TabIndex = 199;
            //// 
            //// labelControl1
            //// 
            this.labelControl1.Location = new System.Drawing.Point(191, 18);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(10, 13);
            this.labelControl1.TabIndex = 191;
            this.labelControl1.Text = "of";
            //// 
            //// lbLongestToShortest
            //// 
            this.lbLongestToShortest.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLongestToShortest.Appearance.Options.UseFont = true;
            this.lbLongestToShortest.AutoEllipsis = true;
            this.lbLongestToShortest.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbLongestToShortest.Location = new System.Drawing.Point(8, 4);
            this.lbLongestToShortest.Name = "lbLongestToShortest";
            this.lbLongestToShortest.Size = new System.Drawing.Size(250, 13);
            this.lbLongestToShortest.TabIndex = 171;
            this.lbLongestToShortest.Text = "Longest-Shortest from 1st branch";
            //// 
            //// lbLongestToShortestValue
            //// 
            this.lbLongestToShortestValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbLongestToShortestValue.Location = new System.Drawing.Point(133, 18);
            this.lbLongestToShortestValue.Name = "lbLongestToShortestValue";
            this.lbLongestToShortestValue.Size = new System.Drawing.Size(44, 13);
            this.lbLongestToShortestValue.TabIndex = 170;
            this.lbLongestToShortestValue.Text = "0";
            //// 
            //// lbMaxLongShortBranch
            //// 
            this.lbMaxLongShortBranch.Location = new System.Drawing.Point(219, 18);
            this.lbMaxLongShortBranch.Name = "lbMaxLongShortBranch";
            this.lbMaxLongShortBranch.Size = new System.Drawing.Size(23, 13);
            this.lbMaxLongShortBranch.TabIndex = 172;
            this.lbMaxLongShortBranch.Text = "40 m";
            //// 
            //// RestrictionsSet3
            //// 
            this.RestrictionsSet3.Controls.Add(this.lbFromFirstBranchToFarthestIULimit);
            this.RestrictionsSet3.Controls.Add(this.lbFromFirstBranchToFarthestIUValue);
            this.RestrictionsSet3.Controls.Add(this.lbFromfirstBranchToFarthestIU);
            this.RestrictionsSet3.Controls.Add(this.lbOf3);
            this.RestrictionsSet3.Location = new System.Drawing.Point(1, 109);
            this.RestrictionsSet3.Margin = new System.Windows.Forms.Padding(1);
            this.RestrictionsSet3.Name = "RestrictionsSet3";
            this.RestrictionsSet3.Size = new System.Drawing.Size(290, 34);
            this.RestrictionsSet3.TabIndex = 200;
            //// 
            //// lbFromFirstBranchToFarthestIULimit
            //// 
            this.lbFromFirstBranchToFarthestIULimit.Location = new System.Drawing.Point(219, 17);
            this.lbFromFirstBranchToFarthestIULimit.Name = "lbFromFirstBranchToFarthestIULimit";
            this.lbFromFirstBranchToFarthestIULimit.Size = new System.Drawing.Size(23, 13);
            this.lbFromFirstBranchToFarthestIULimit.TabIndex = 187;
            this.lbFromFirstBranchToFarthestIULimit.Text = "40 m";
            //// 
            //// lbFromFirstBranchToFarthestIUValue
            //// 
            this.lbFromFirstBranchToFarthestIUValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbFromFirstBranchToFarthestIUValue.Location = new System.Drawing.Point(133, 17);
            this.lbFromFirstBranchToFarthestIUValue.Name = "lbFromFirstBranchToFarthestIUValue";
            this.lbFromFirstBranchToFarthestIUValue.Size = new System.Drawing.Size(43, 13);
            this.lbFromFirstBranchToFarthestIUValue.TabIndex = 186;
            this.lbFromFirstBranchToFarthestIUValue.Text = "0";
            //// 
            //// lbFromfirstBranchToFarthestIU
            //// 
            this.lbFromfirstBranchToFarthestIU.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFromfirstBranchToFarthestIU.Appearance.Options.UseFont = true;
            this.lbFromfirstBranchToFarthestIU.AutoEllipsis = true;
            this.lbFromfirstBranchToFarthestIU.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbFromfirstBranchToFarthestIU.Location = new System.Drawing.Point(8, 3);
            this.lbFromfirstBranchToFarthestIU.Name = "lbFromfirstBranchToFarthestIU";
            this.lbFromfirstBranchToFarthestIU.Size = new System.Drawing.Size(250, 13);
            this.lbFromfirstBranchToFarthestIU.TabIndex = 185;
            this.lbFromfirstBranchToFarthestIU.Text = "XFromFirstBranchToFarthestIU";
            //// 
            //// lbOf3
            //// 
            this.lbOf3.Location = new System.Drawing.Point(191, 16);
            this.lbOf3.Name = "lbOf3";
            this.lbOf3.Size = new System.Drawing.Size(10, 13);
            this.lbOf3.TabIndex = 184;
            this.lbOf3.Text = "of";
            //// 
            //// RestrictionsSet4
            //// 
            this.RestrictionsSet4.Controls.Add(this.lbBranchIndoorLength);
            this.RestrictionsSet4.Controls.Add(this.lbOf4);
            this.RestrictionsSet4.Controls.Add(this.lbMaxBranchToIndoor);
            this.RestrictionsSet4.Controls.Add(this.lbBranchIndoorLengthValue);
            this.RestrictionsSet4.Location = new System.Drawing.Point(1, 145);
            this.RestrictionsSet4.Margin = new System.Windows.Forms.Padding(1);
            this.RestrictionsSet4.Name = "RestrictionsSet4";
            this.RestrictionsSet4.Size = new System.Drawing.Size(290, 34);
            this.RestrictionsSet4.TabIndex = 201;
            //// 
            //// lbBranchIndoorLength
            //// 
            this.lbBranchIndoorLength.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBranchIndoorLength.Appearance.Options.UseFont = true;
            this.lbBranchIndoorLength.AutoEllipsis = true;
            this.lbBranchIndoorLength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbBranchIndoorLength.Location = new System.Drawing.Point(8, 3);
            this.lbBranchIndoorLength.Name = "lbBranchIndoorLength";
            this.lbBranchIndoorLength.Size = new System.Drawing.Size(250, 13);
            this.lbBranchIndoorLength.TabIndex = 163;
            this.lbBranchIndoorLength.Text = "XBranch - Indoor Length";
            //// 
            //// lbOf4
            //// 
            this.lbOf4.Location = new System.Drawing.Point(191, 17);
            this.lbOf4.Name = "lbOf4";
            this.lbOf4.Size = new System.Drawing.Size(10, 13);
            this.lbOf4.TabIndex = 164;
            this.lbOf4.Text = "of";
            //// 
            //// lbMaxBranchToIndoor
            //// 
            this.lbMaxBranchToIndoor.Location = new System.Drawing.Point(219, 17);
            this.lbMaxBranchToIndoor.Name = "lbMaxBranchToIndoor";
            this.lbMaxBranchToIndoor.Size = new System.Drawing.Size(23, 13);
            this.lbMaxBranchToIndoor.TabIndex = 165;
            this.lbMaxBranchToIndoor.Text = "30 m";
            //// 
            //// lbBranchIndoorLengthValue
            //// 
            this.lbBranchIndoorLengthValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbBranchIndoorLengthValue.Location = new System.Drawing.Point(133, 17);
            this.lbBranchIndoorLengthValue.Name = "lbBranchIndoorLengthValue";
            this.lbBranchIndoorLengthValue.Size = new System.Drawing.Size(48, 13);
            this.lbBranchIndoorLengthValue.TabIndex = 162;
            this.lbBranchIndoorLengthValue.Text = "0";
            //// 
            //// RestrictionsSet5
            //// 
            this.RestrictionsSet5.Controls.Add(this.lbTotalTubingLength);
            this.RestrictionsSet5.Controls.Add(this.lbOf5);
            this.RestrictionsSet5.Controls.Add(this.lbTotalTubingLengthValue);
            this.RestrictionsSet5.Controls.Add(this.lbMaxTotalTubingLength);
            this.RestrictionsSet5.Location = new System.Drawing.Point(1, 181);
            this.RestrictionsSet5.Margin = new System.Windows.Forms.Padding(1);
            this.RestrictionsSet5.Name = "RestrictionsSet5";
            this.RestrictionsSet5.Size = new System.Drawing.Size(290, 34);
            this.RestrictionsSet5.TabIndex = 202;
            //// 
            //// lbTotalTubingLength
            //// 
            this.lbTotalTubingLength.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTotalTubingLength.Appearance.Options.UseFont = true;
            this.lbTotalTubingLength.AutoEllipsis = true;
            this.lbTotalTubingLength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbTotalTubingLength.Location = new System.Drawing.Point(8, 5);
            this.lbTotalTubingLength.Name = "lbTotalTubingLength";
            this.lbTotalTubingLength.Size = new System.Drawing.Size(250, 13);
            this.lbTotalTubingLength.TabIndex = 168;
            this.lbTotalTubingLength.Text = "XTotal Tubing Length";
            //// 
            //// lbOf5
            //// 
            this.lbOf5.Location = new System.Drawing.Point(191, 18);
            this.lbOf5.Name = "lbOf5";
            this.lbOf5.Size = new System.Drawing.Size(10, 13);
            this.lbOf5.TabIndex = 169;
            this.lbOf5.Text = "of";
            //// 
            //// lbTotalTubingLengthValue
            //// 
            this.lbTotalTubingLengthValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbTotalTubingLengthValue.Location = new System.Drawing.Point(133, 18);
            this.lbTotalTubingLengthValue.Name = "lbTotalTubingLengthValue";
            this.lbTotalTubingLengthValue.Size = new System.Drawing.Size(48, 13);
            this.lbTotalTubingLengthValue.TabIndex = 167;
            this.lbTotalTubingLengthValue.Text = "0";
            //// 
            //// lbMaxTotalTubingLength
            //// 
            this.lbMaxTotalTubingLength.Location = new System.Drawing.Point(219, 18);
            this.lbMaxTotalTubingLength.Name = "lbMaxTotalTubingLength";
            this.lbMaxTotalTubingLength.Size = new System.Drawing.Size(29, 13);
            this.lbMaxTotalTubingLength.TabIndex = 170;
            this.lbMaxTotalTubingLength.Text = "300 m";
            //// 
            //// RestrictionsSet11
            //// 
            this.RestrictionsSet11.Controls.Add(this.lbCVKIndoorLength);
            this.RestrictionsSet11.Controls.Add(this.lbOf10);
            this.RestrictionsSet11.Controls.Add(this.lbMaxCVKToIndoor);
            this.RestrictionsSet11.Controls.Add(this.lbCVKIndoorLengthValue);
            this.RestrictionsSet11.Location = new System.Drawing.Point(1, 217);
            this.RestrictionsSet11.Margin = new System.Windows.Forms.Padding(1);
            this.RestrictionsSet11.Name = "RestrictionsSet11";
            this.RestrictionsSet11.Size = new System.Drawing.Size(290, 34);
            this.RestrictionsSet11.TabIndex = 202;
            //// 
            //// lbCVKIndoorLength
            //// 
            this.lbCVKIndoorLength.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCVKIndoorLength.Appearance.Options.UseFont = true;
            this.lbCVKIndoorLength.AutoEllipsis = true;
            this.lbCVKIndoorLength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbCVKIndoorLength.Location = new System.Drawing.Point(8, 3);
            this.lbCVKIndoorLength.Name = "lbCVKIndoorLength";
            this.lbCVKIndoorLength.Size = new System.Drawing.Size(250, 13);
            this.lbCVKIndoorLength.TabIndex = 163;
            this.lbCVKIndoorLength.Text = "XCVK - Indoor Length";
            //// 
            //// lbOf10
            //// 
            this.lbOf10.Location = new System.Drawing.Point(191, 17);
            this.lbOf10.Name = "lbOf10";
            this.lbOf10.Size = new System.Drawing.Size(10, 13);
            this.lbOf10.TabIndex = 164;
            this.lbOf10.Text = "of";
            //// 
            //// lbMaxCVKToIndoor
            //// 
            this.lbMaxCVKToIndoor.Location = new System.Drawing.Point(219, 17);
            this.lbMaxCVKToIndoor.Name = "lbMaxCVKToIndoor";
            this.lbMaxCVKToIndoor.Size = new System.Drawing.Size(23, 13);
            this.lbMaxCVKToIndoor.TabIndex = 165;
            this.lbMaxCVKToIndoor.Text = "30 m";
            //// 
            //// lbCVKIndoorLengthValue
            //// 
            this.lbCVKIndoorLengthValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbCVKIndoorLengthValue.Location = new System.Drawing.Point(133, 17);
            this.lbCVKIndoorLengthValue.Name = "lbCVKIndoorLengthValue";
            this.lbCVKIndoorLengthValue.Size = new System.Drawing.Size(48, 13);
            this.lbCVKIndoorLengthValue.TabIndex = 162;
            this.lbCVKIndoorLengthValue.Text = "0";
            //// 
            //// RestrictionsSet12
            //// 
            this.RestrictionsSet12.Controls.Add(this.lbBranchHRIndoorLength);
            this.RestrictionsSet12.Controls.Add(this.lbOf12);
            this.RestrictionsSet12.Controls.Add(this.lbBranchHRIndoorLengthValue);
            this.RestrictionsSet12.Controls.Add(this.lbMaxBranchToHRToIndoor);
            this.RestrictionsSet12.Location = new System.Drawing.Point(1, 253);
            this.RestrictionsSet12.Margin = new System.Windows.Forms.Padding(1);
            this.RestrictionsSet12.Name = "RestrictionsSet12";
            this.RestrictionsSet12.Size = new System.Drawing.Size(290, 34);
            this.RestrictionsSet12.TabIndex = 202;
            //// 
            //// lbBranchHRIndoorLength
            //// 
            this.lbBranchHRIndoorLength.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBranchHRIndoorLength.Appearance.Options.UseFont = true;
            this.lbBranchHRIndoorLength.AutoEllipsis = true;
            this.lbBranchHRIndoorLength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbBranchHRIndoorLength.Location = new System.Drawing.Point(8, 3);
            this.lbBranchHRIndoorLength.Name = "lbBranchHRIndoorLength";
            this.lbBranchHRIndoorLength.Size = new System.Drawing.Size(250, 13);
            this.lbBranchHRIndoorLength.TabIndex = 189;
            this.lbBranchHRIndoorLength.Text = "XBranch - HR Box - Indoor Length";
            //// 
            //// lbOf12
            //// 
            this.lbOf12.Location = new System.Drawing.Point(191, 16);
            this.lbOf12.Name = "lbOf12";
            this.lbOf12.Size = new System.Drawing.Size(10, 13);
            this.lbOf12.TabIndex = 190;
            this.lbOf12.Text = "of";
            //// 
            //// lbBranchHRIndoorLengthValue
            //// 
            this.lbBranchHRIndoorLengthValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbBranchHRIndoorLengthValue.Location = new System.Drawing.Point(133, 16);
            this.lbBranchHRIndoorLengthValue.Name = "lbBranchHRIndoorLengthValue";
            this.lbBranchHRIndoorLengthValue.Size = new System.Drawing.Size(48, 13);
            this.lbBranchHRIndoorLengthValue.TabIndex = 188;
            this.lbBranchHRIndoorLengthValue.Text = "0";
            //// 
            //// lbMaxBranchToHRToIndoor
            //// 
            this.lbMaxBranchToHRToIndoor.Location = new System.Drawing.Point(219, 16);
            this.lbMaxBranchToHRToIndoor.Name = "lbMaxBranchToHRToIndoor";
            this.lbMaxBranchToHRToIndoor.Size = new System.Drawing.Size(23, 13);
            this.lbMaxBranchToHRToIndoor.TabIndex = 191;
            this.lbMaxBranchToHRToIndoor.Text = "50 m";
            //// 
            //// RestrictionsSet6
            //// 
            this.RestrictionsSet6.Controls.Add(this.lbSubTubingLength);
            this.RestrictionsSet6.Controls.Add(this.lbOf9);
            this.RestrictionsSet6.Controls.Add(this.lbSubTubingLengthValue);
            this.RestrictionsSet6.Controls.Add(this.lbSubTubingLengthLimit);
            this.RestrictionsSet6.Location = new System.Drawing.Point(1, 289);
            this.RestrictionsSet6.Margin = new System.Windows.Forms.Padding(1);
            this.RestrictionsSet6.Name = "RestrictionsSet6";
            this.RestrictionsSet6.Size = new System.Drawing.Size(290, 34);
            this.RestrictionsSet6.TabIndex = 203;
            //// 
            //// lbSubTubingLength
            //// 
            this.lbSubTubingLength.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSubTubingLength.Appearance.Options.UseFont = true;
            this.lbSubTubingLength.AutoEllipsis = true;
            this.lbSubTubingLength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbSubTubingLength.Location = new System.Drawing.Point(8, 3);
            this.lbSubTubingLength.Name = "lbSubTubingLength";
            this.lbSubTubingLength.Size = new System.Drawing.Size(250, 13);
            this.lbSubTubingLength.TabIndex = 189;
            this.lbSubTubingLength.Text = "XTotal Sub Tubing Length";
            //// 
            //// lbOf9
            //// 
            this.lbOf9.Location = new System.Drawing.Point(191, 16);
            this.lbOf9.Name = "lbOf9";
            this.lbOf9.Size = new System.Drawing.Size(10, 13);
            this.lbOf9.TabIndex = 190;
            this.lbOf9.Text = "of";
            //// 
            //// lbSubTubingLengthValue
            //// 
            this.lbSubTubingLengthValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbSubTubingLengthValue.Location = new System.Drawing.Point(133, 16);
            this.lbSubTubingLengthValue.Name = "lbSubTubingLengthValue";
            this.lbSubTubingLengthValue.Size = new System.Drawing.Size(48, 13);
            this.lbSubTubingLengthValue.TabIndex = 188;
            this.lbSubTubingLengthValue.Text = "0";
            //// 
            //// lbSubTubingLengthLimit
            //// 
            this.lbSubTubingLengthLimit.Location = new System.Drawing.Point(219, 16);
            this.lbSubTubingLengthLimit.Name = "lbSubTubingLengthLimit";
            this.lbSubTubingLengthLimit.Size = new System.Drawing.Size(23, 13);
            this.lbSubTubingLengthLimit.TabIndex = 191;
            this.lbSubTubingLengthLimit.Text = "50 m";
            //// 
            //// lbHeightRestrictions
            //// 
            this.lbHeightRestrictions.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHeightRestrictions.Appearance.Options.UseFont = true;
            this.lbHeightRestrictions.AutoEllipsis = true;
            this.lbHeightRestrictions.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbHeightRestrictions.Location = new System.Drawing.Point(3, 334);
            this.lbHeightRestrictions.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.lbHeightRestrictions.Name = "lbHeightRestrictions";
            this.lbHeightRestrictions.Size = new System.Drawing.Size(250, 13);
            this.lbHeightRestrictions.TabIndex = 204;
            this.lbHeightRestrictions.Text = "Height Restrictions";
            //// 
            //// RestrictionsSet7
            //// 
            this.RestrictionsSet7.Controls.Add(this.lbMaxIndoorHeight);
            this.RestrictionsSet7.Controls.Add(this.lbH2);
            this.RestrictionsSet7.Controls.Add(this.lbOf6);
            this.RestrictionsSet7.Controls.Add(this.lbIndoorToIndoor);
            this.RestrictionsSet7.Location = new System.Drawing.Point(1, 351);
            this.RestrictionsSet7.Margin = new System.Windows.Forms.Padding(1);
            this.RestrictionsSet7.Name = "RestrictionsSet7";
            this.RestrictionsSet7.Size = new System.Drawing.Size(290, 18);
            this.RestrictionsSet7.TabIndex = 205;
            //// 
            //// lbMaxIndoorHeight
            //// 
            this.lbMaxIndoorHeight.Location = new System.Drawing.Point(219, 2);
            this.lbMaxIndoorHeight.Name = "lbMaxIndoorHeight";
            this.lbMaxIndoorHeight.Size = new System.Drawing.Size(23, 13);
            this.lbMaxIndoorHeight.TabIndex = 176;
            this.lbMaxIndoorHeight.Text = "15 m";
            //// 
            //// lbH2
            //// 
            this.lbH2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbH2.Location = new System.Drawing.Point(133, 2);
            this.lbH2.Name = "lbH2";
            this.lbH2.Size = new System.Drawing.Size(52, 13);
            this.lbH2.TabIndex = 173;
            this.lbH2.Text = "0";
            //// 
            //// lbOf6
            //// 
            this.lbOf6.Location = new System.Drawing.Point(191, 2);
            this.lbOf6.Name = "lbOf6";
            this.lbOf6.Size = new System.Drawing.Size(10, 13);
            this.lbOf6.TabIndex = 174;
            this.lbOf6.Text = "of";
            //// 
            //// lbIndoorToIndoor
            //// 
            this.lbIndoorToIndoor.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbIndoorToIndoor.Appearance.Options.UseFont = true;
            this.lbIndoorToIndoor.AutoEllipsis = true;
            this.lbIndoorToIndoor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbIndoorToIndoor.Location = new System.Drawing.Point(8, 2);
            this.lbIndoorToIndoor.Name = "lbIndoorToIndoor";
            this.lbIndoorToIndoor.Size = new System.Drawing.Size(120, 13);
            this.lbIndoorToIndoor.TabIndex = 175;
            this.lbIndoorToIndoor.Text = "Indoor to Indoor";
            //// 
            //// RestrictionsSet8
            //// 
            this.RestrictionsSet8.Controls.Add(this.lbMaxOutdoorHeight);
            this.RestrictionsSet8.Controls.Add(this.lbH3);
            this.RestrictionsSet8.Controls.Add(this.lbOf7);
            this.RestrictionsSet8.Controls.Add(this.lbOutdoorToOutdoor);
            this.RestrictionsSet8.Location = new System.Drawing.Point(1, 371);
            this.RestrictionsSet8.Margin = new System.Windows.Forms.Padding(1);
            this.RestrictionsSet8.Name = "RestrictionsSet8";
            this.RestrictionsSet8.Size = new System.Drawing.Size(290, 18);
            this.RestrictionsSet8.TabIndex = 206;
            //// 
            //// lbMaxOutdoorHeight
            //// 
            this.lbMaxOutdoorHeight.Location = new System.Drawing.Point(219, 2);
            this.lbMaxOutdoorHeight.Name = "lbMaxOutdoorHeight";
            this.lbMaxOutdoorHeight.Size = new System.Drawing.Size(17, 13);
            this.lbMaxOutdoorHeight.TabIndex = 180;
            this.lbMaxOutdoorHeight.Text = "4 m";
            //// 
            //// lbH3
            //// 
            this.lbH3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbH3.Location = new System.Drawing.Point(133, 3);
            this.lbH3.Name = "lbH3";
            this.lbH3.Size = new System.Drawing.Size(52, 13);
            this.lbH3.TabIndex = 177;
            this.lbH3.Text = "0";
            //// 
            //// lbOf7
            //// 
            this.lbOf7.Location = new System.Drawing.Point(191, 2);
            this.lbOf7.Name = "lbOf7";
            this.lbOf7.Size = new System.Drawing.Size(10, 13);
            this.lbOf7.TabIndex = 178;
            this.lbOf7.Text = "of";
            //// 
            //// lbOutdoorToOutdoor
            //// 
            this.lbOutdoorToOutdoor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lbOutdoorToOutdoor.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbOutdoorToOutdoor.Appearance.Options.UseFont = true;
            this.lbOutdoorToOutdoor.AutoEllipsis = true;
            this.lbOutdoorToOutdoor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbOutdoorToOutdoor.Location = new System.Drawing.Point(8, 2);
            this.lbOutdoorToOutdoor.Name = "lbOutdoorToOutdoor";
            this.lbOutdoorToOutdoor.Size = new System.Drawing.Size(120, 13);
            this.lbOutdoorToOutdoor.TabIndex = 179;
            this.lbOutdoorToOutdoor.Text = "Outdoor to Outdoor";
            //// 
            //// RestrictionsSet9
            //// 
            this.RestrictionsSet9.Controls.Add(this.lbH1Max);
            this.RestrictionsSet9.Controls.Add(this.lbH1);
            this.RestrictionsSet9.Controls.Add(this.lbOf8);
            this.RestrictionsSet9.Controls.Add(this.lbIndoorToOutdoor);
            this.RestrictionsSet9.Location = new System.Drawing.Point(293, 1);
            this.RestrictionsSet9.Margin = new System.Windows.Forms.Padding(1);
            this.RestrictionsSet9.Name = "RestrictionsSet9";
            this.RestrictionsSet9.Size = new System.Drawing.Size(290, 18);
            this.RestrictionsSet9.TabIndex = 207;
            //// 
            //// lbH1Max
            //// 
            this.lbH1Max.Location = new System.Drawing.Point(214, 2);
            this.lbH1Max.Name = "lbH1Max";
            this.lbH1Max.Size = new System.Drawing.Size(62, 13);
            this.lbH1Max.TabIndex = 184;
            this.lbH1Max.Text = "(40 m/-50 m)";
            //// 
            //// lbH1
            //// 
            this.lbH1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbH1.Location = new System.Drawing.Point(133, 2);
            this.lbH1.Name = "lbH1";
            this.lbH1.Size = new System.Drawing.Size(52, 13);
            this.lbH1.TabIndex = 181;
            this.lbH1.Text = "0";
            //// 
            //// lbOf8
            //// 
            this.lbOf8.Location = new System.Drawing.Point(191, 2);
            this.lbOf8.Name = "lbOf8";
            this.lbOf8.Size = new System.Drawing.Size(10, 13);
            this.lbOf8.TabIndex = 182;
            this.lbOf8.Text = "of";
            //// 
            //// lbIndoorToOutdoor
            //// 
            this.lbIndoorToOutdoor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lbIndoorToOutdoor.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbIndoorToOutdoor.Appearance.Options.UseFont = true;
            this.lbIndoorToOutdoor.AutoEllipsis = true;
            this.lbIndoorToOutdoor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbIndoorToOutdoor.Location = new System.Drawing.Point(8, 2);
            this.lbIndoorToOutdoor.Name = "lbIndoorToOutdoor";
            this.lbIndoorToOutdoor.Size = new System.Drawing.Size(120, 13);
            this.lbIndoorToOutdoor.TabIndex = 183;
            this.lbIndoorToOutdoor.Text = "Indoor to Outdoor";
            //// 
            //// barDutiesWindow
            //// 
            this.barDutiesWindow.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barDutiesWindow.Caption = "xDuties";
            this.barDutiesWindow.CloseSubMenuOnClick = false;
            this.barDutiesWindow.Id = 67;
            this.barDutiesWindow.Name = "barDutiesWindow";
            this.barDutiesWindow.Tag = ((object)(this.dutiesDockPanel));
            this.barDutiesWindow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnWindowButtonClick);
            //// 
            //// dutiesDockPanel
            //// 
            this.dutiesDockPanel.Controls.Add(this.controlContainer2);
            this.dutiesDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dutiesDockPanel.FloatSize = new System.Drawing.Size(303, 414);
            this.dutiesDockPanel.FloatVertical = true;
            this.dutiesDockPanel.ID = new System.Guid("789c1ba7-e7d2-42a7-abca-722e07189b40");
            this.dutiesDockPanel.Location = new System.Drawing.Point(4, 21);
            this.dutiesDockPanel.Name = "dutiesDockPanel";
            this.dutiesDockPanel.Size = new System.Drawing.Size(310, 415);
            this.dutiesDockPanel.Text = "xDuties";
            //// 
            //// controlContainer2
            //// 
            this.controlContainer2.Controls.Add(this.tabControlDuties);
            this.controlContainer2.Location = new System.Drawing.Point(0, 0);
            this.controlContainer2.Name = "controlContainer2";
            this.controlContainer2.Size = new System.Drawing.Size(310, 415);
            this.controlContainer2.TabIndex = 0;
            //// 
            //// tabControlDuties
            //// 
            this.tabControlDuties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlDuties.Location = new System.Drawing.Point(0, 0);
            this.tabControlDuties.Name = "tabControlDuties";
            this.tabControlDuties.SelectedTabPage = this.tabDuties;
            this.tabControlDuties.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.tabControlDuties.Size = new System.Drawing.Size(310, 415);
            this.tabControlDuties.TabIndex = 0;
            this.tabControlDuties.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabDuties});
            this.tabControlDuties.Text = "xtraTabControl1";
            //// 
            //// tabDuties
            //// 
            this.tabDuties.AutoScroll = true;
            this.tabDuties.Controls.Add(this.lblUKSCOPMixedModeValue);
            this.tabDuties.Controls.Add(this.lblUKSCOPSingleModeValue);
            this.tabDuties.Controls.Add(this.lblUKSCOPTitle);
            this.tabDuties.Controls.Add(this.lblESEERUKMixedModeValue);
            this.tabDuties.Controls.Add(this.lblESEERUKSingleModeValue);
            this.tabDuties.Controls.Add(this.lblESEERUKTitle);
            this.tabDuties.Controls.Add(this.lblESEEREuroventMixedModeValue);
            this.tabDuties.Controls.Add(this.lblESEEREuroventSingleModeValue);
            this.tabDuties.Controls.Add(this.lblESEEREuroventTitle);
            this.tabDuties.Controls.Add(this.panel4);
            this.tabDuties.Controls.Add(this.lbSCOP3wValue);
            this.tabDuties.Controls.Add(this.lbSEER3wValue);
            this.tabDuties.Controls.Add(this.lbCOP3wValue);
            this.tabDuties.Controls.Add(this.lbEER3wValue);
            this.tabDuties.Controls.Add(this.lb3PipeCaption);
            this.tabDuties.Controls.Add(this.lb2PipeCaption);
            this.tabDuties.Controls.Add(this.lbSCOPValue);
            this.tabDuties.Controls.Add(this.lbSEERValue);
            this.tabDuties.Controls.Add(this.lbSEERTitle);
            this.tabDuties.Controls.Add(this.lbSCOPTitle);
            this.tabDuties.Controls.Add(this.lbCOPValue);
            this.tabDuties.Controls.Add(this.lbEERValue);
            this.tabDuties.Controls.Add(this.lbEERTitle);
            this.tabDuties.Controls.Add(this.lbCOPTitle);
            this.tabDuties.Controls.Add(this.panel5);
            this.tabDuties.Controls.Add(this.button2);
            this.tabDuties.Controls.Add(this.button1);
            this.tabDuties.Controls.Add(this.panel3);
            this.tabDuties.Controls.Add(this.rdoBeforeExtensionDuties);
            this.tabDuties.Controls.Add(this.rdoAfterExtensionDuties);
            this.tabDuties.Controls.Add(this.lbNominalColumnTitle2);
            this.tabDuties.Controls.Add(this.lbDistributedColumnTitle);
            this.tabDuties.Controls.Add(this.lbCorectedColumnTitle);
            this.tabDuties.Controls.Add(this.lbNominalColumnTitle);
            this.tabDuties.Controls.Add(this.lbTotalIUNominalCooling);
            this.tabDuties.Controls.Add(this.lbTotalIUNominalHeating);
            this.tabDuties.Controls.Add(this.lbTotalOUNominalHeating);
            this.tabDuties.Controls.Add(this.lbTotalOUNominalCooling);
            this.tabDuties.Controls.Add(this.panel1);
            this.tabDuties.Controls.Add(this.panel2);
            this.tabDuties.Controls.Add(this.lbDuties);
            this.tabDuties.Controls.Add(this.lbDutSmallestRoom);
            this.tabDuties.Controls.Add(this.lbTotalOUHeating);
            this.tabDuties.Controls.Add(this.lbTotalOUCooling);
            this.tabDuties.Controls.Add(this.lbIndoorUnitCount);
            this.tabDuties.Controls.Add(this.lbTotalDistrubutedSensible);
            this.tabDuties.Controls.Add(this.lbTotalDistrubutedHeating);
            this.tabDuties.Controls.Add(this.lbTotalDistrubutedCooling);
            this.tabDuties.Controls.Add(this.lbDutInSensible);
            this.tabDuties.Controls.Add(this.lbDutInHeating);
            this.tabDuties.Controls.Add(this.lbDutInCooling);
            this.tabDuties.Controls.Add(this.lbDutIndoorTotal);
            this.tabDuties.Controls.Add(this.lbDutOutHeating);
            this.tabDuties.Controls.Add(this.lbDutOutCooling);
            this.tabDuties.Controls.Add(this.lbDutOutdoor);
            this.tabDuties.Controls.Add(this.lbCapacityRatio);
            this.tabDuties.Controls.Add(this.lbDutCapactiy);
            this.tabDuties.Controls.Add(this.lbLimitDensityMax);
            this.tabDuties.Controls.Add(this.lbAddCharge);
            this.tabDuties.Controls.Add(this.lbAdditionalCharge);
            this.tabDuties.Controls.Add(this.lbLimitDensity);
            this.tabDuties.Controls.Add(this.lbLD);
            this.tabDuties.Name = "tabDuties";
            this.tabDuties.Size = new System.Drawing.Size(301, 406);
            this.tabDuties.Text = "tabDuties";
            //// 
            //// lblUKSCOPMixedModeValue
            //// 
            this.lblUKSCOPMixedModeValue.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblUKSCOPMixedModeValue.Appearance.Options.UseForeColor = true;
            this.lblUKSCOPMixedModeValue.Location = new System.Drawing.Point(203, 453);
            this.lblUKSCOPMixedModeValue.Name = "lblUKSCOPMixedModeValue";
            this.lblUKSCOPMixedModeValue.Size = new System.Drawing.Size(0, 13);
            this.lblUKSCOPMixedModeValue.TabIndex = 158;
            //// 
            //// lblUKSCOPSingleModeValue
            //// 
            this.lblUKSCOPSingleModeValue.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblUKSCOPSingleModeValue.Appearance.Options.UseForeColor = true;
            this.lblUKSCOPSingleModeValue.Location = new System.Drawing.Point(126, 453);
            this.lblUKSCOPSingleModeValue.Name = "lblUKSCOPSingleModeValue";
            this.lblUKSCOPSingleModeValue.Size = new System.Drawing.Size(0, 13);
            this.lblUKSCOPSingleModeValue.TabIndex = 157;
            //// 
            //// lblUKSCOPTitle
            //// 
            this.lblUKSCOPTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblUKSCOPTitle.Location = new System.Drawing.Point(19, 453);
            this.lblUKSCOPTitle.Name = "lblUKSCOPTitle";
            this.lblUKSCOPTitle.Size = new System.Drawing.Size(100, 13);
            this.lblUKSCOPTitle.TabIndex = 156;
            this.lblUKSCOPTitle.Text = "XESEEREurovent";
            //// 
            //// lblESEERUKMixedModeValue
            //// 
            this.lblESEERUKMixedModeValue.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblESEERUKMixedModeValue.Appearance.Options.UseForeColor = true;
            this.lblESEERUKMixedModeValue.Location = new System.Drawing.Point(202, 434);
            this.lblESEERUKMixedModeValue.Name = "lblESEERUKMixedModeValue";
            this.lblESEERUKMixedModeValue.Size = new System.Drawing.Size(0, 13);
            this.lblESEERUKMixedModeValue.TabIndex = 155;
            //// 
            //// lblESEERUKSingleModeValue
            //// 
            this.lblESEERUKSingleModeValue.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblESEERUKSingleModeValue.Appearance.Options.UseForeColor = true;
            this.lblESEERUKSingleModeValue.Location = new System.Drawing.Point(125, 434);
            this.lblESEERUKSingleModeValue.Name = "lblESEERUKSingleModeValue";
            this.lblESEERUKSingleModeValue.Size = new System.Drawing.Size(0, 13);
            this.lblESEERUKSingleModeValue.TabIndex = 154;
            //// 
            //// lblESEERUKTitle
            //// 
            this.lblESEERUKTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblESEERUKTitle.Location = new System.Drawing.Point(18, 434);
            this.lblESEERUKTitle.Name = "lblESEERUKTitle";
            this.lblESEERUKTitle.Size = new System.Drawing.Size(100, 13);
            this.lblESEERUKTitle.TabIndex = 153;
            this.lblESEERUKTitle.Text = "XESEEREurovent";
            //// 
            //// lblESEEREuroventMixedModeValue
            //// 
            this.lblESEEREuroventMixedModeValue.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblESEEREuroventMixedModeValue.Appearance.Options.UseForeColor = true;
            this.lblESEEREuroventMixedModeValue.Location = new System.Drawing.Point(202, 415);
            this.lblESEEREuroventMixedModeValue.Name = "lblESEEREuroventMixedModeValue";
            this.lblESEEREuroventMixedModeValue.Size = new System.Drawing.Size(0, 13);
            this.lblESEEREuroventMixedModeValue.TabIndex = 152;
            //// 
            //// lblESEEREuroventSingleModeValue
            //// 
            this.lblESEEREuroventSingleModeValue.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblESEEREuroventSingleModeValue.Appearance.Options.UseForeColor = true;
            this.lblESEEREuroventSingleModeValue.Location = new System.Drawing.Point(125, 415);
            this.lblESEEREuroventSingleModeValue.Name = "lblESEEREuroventSingleModeValue";
            this.lblESEEREuroventSingleModeValue.Size = new System.Drawing.Size(0, 13);
            this.lblESEEREuroventSingleModeValue.TabIndex = 151;
            //// 
            //// lblESEEREuroventTitle
            //// 
            this.lblESEEREuroventTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblESEEREuroventTitle.Location = new System.Drawing.Point(18, 415);
            this.lblESEEREuroventTitle.Name = "lblESEEREuroventTitle";
            this.lblESEEREuroventTitle.Size = new System.Drawing.Size(100, 13);
            this.lblESEEREuroventTitle.TabIndex = 150;
            this.lblESEEREuroventTitle.Text = "XESEEREurovent";
            //// 
            //// panel4
            //// 
            this.panel4.BackColor = System.Drawing.Color.Silver;
            this.panel4.Location = new System.Drawing.Point(7, 477);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(246, 1);
            this.panel4.TabIndex = 136;
            //// 
            //// lbSCOP3wValue
            //// 
            this.lbSCOP3wValue.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lbSCOP3wValue.Appearance.Options.UseForeColor = true;
            this.lbSCOP3wValue.Location = new System.Drawing.Point(202, 387);
            this.lbSCOP3wValue.Name = "lbSCOP3wValue";
            this.lbSCOP3wValue.Size = new System.Drawing.Size(0, 13);
            this.lbSCOP3wValue.TabIndex = 149;
            //// 
            //// lbSEER3wValue
            //// 
            this.lbSEER3wValue.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lbSEER3wValue.Appearance.Options.UseForeColor = true;
            this.lbSEER3wValue.Location = new System.Drawing.Point(202, 367);
            this.lbSEER3wValue.Name = "lbSEER3wValue";
            this.lbSEER3wValue.Size = new System.Drawing.Size(0, 13);
            this.lbSEER3wValue.TabIndex = 148;
            //// 
            //// lbCOP3wValue
            //// 
            this.lbCOP3wValue.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lbCOP3wValue.Appearance.Options.UseForeColor = true;
            this.lbCOP3wValue.Location = new System.Drawing.Point(202, 340);
            this.lbCOP3wValue.Name = "lbCOP3wValue";
            this.lbCOP3wValue.Size = new System.Drawing.Size(0, 13);
            this.lbCOP3wValue.TabIndex = 147;
            //// 
            //// lbEER3wValue
            //// 
            this.lbEER3wValue.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lbEER3wValue.Appearance.Options.UseForeColor = true;
            this.lbEER3wValue.Location = new System.Drawing.Point(202, 320);
            this.lbEER3wValue.Name = "lbEER3wValue";
            this.lbEER3wValue.Size = new System.Drawing.Size(0, 13);
            this.lbEER3wValue.TabIndex = 146;
            //// 
            //// lb3PipeCaption
            //// 
            this.lb3PipeCaption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lb3PipeCaption.Location = new System.Drawing.Point(201, 302);
            this.lb3PipeCaption.Name = "lb3PipeCaption";
            this.lb3PipeCaption.Size = new System.Drawing.Size(70, 13);
            this.lb3PipeCaption.TabIndex = 145;
            this.lb3PipeCaption.Text = "X3-pipe";
            //// 
            //// lb2PipeCaption
            //// 
            this.lb2PipeCaption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lb2PipeCaption.Location = new System.Drawing.Point(125, 302);
            this.lb2PipeCaption.Name = "lb2PipeCaption";
            this.lb2PipeCaption.Size = new System.Drawing.Size(76, 13);
            this.lb2PipeCaption.TabIndex = 144;
            this.lb2PipeCaption.Text = "X2-pipe";
            //// 
            //// lbSCOPValue
            //// 
            this.lbSCOPValue.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lbSCOPValue.Appearance.Options.UseForeColor = true;
            this.lbSCOPValue.Location = new System.Drawing.Point(125, 387);
            this.lbSCOPValue.Name = "lbSCOPValue";
            this.lbSCOPValue.Size = new System.Drawing.Size(0, 13);
            this.lbSCOPValue.TabIndex = 143;
            //// 
            //// lbSEERValue
            //// 
            this.lbSEERValue.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lbSEERValue.Appearance.Options.UseForeColor = true;
            this.lbSEERValue.Location = new System.Drawing.Point(125, 367);
            this.lbSEERValue.Name = "lbSEERValue";
            this.lbSEERValue.Size = new System.Drawing.Size(0, 13);
            this.lbSEERValue.TabIndex = 142;
            //// 
            //// lbSEERTitle
            //// 
            this.lbSEERTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbSEERTitle.Location = new System.Drawing.Point(18, 367);
            this.lbSEERTitle.Name = "lbSEERTitle";
            this.lbSEERTitle.Size = new System.Drawing.Size(100, 13);
            this.lbSEERTitle.TabIndex = 141;
            this.lbSEERTitle.Text = "XSEERTitle";
            //// 
            //// lbSCOPTitle
            //// 
            this.lbSCOPTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbSCOPTitle.Location = new System.Drawing.Point(18, 387);
            this.lbSCOPTitle.Name = "lbSCOPTitle";
            this.lbSCOPTitle.Size = new System.Drawing.Size(100, 13);
            this.lbSCOPTitle.TabIndex = 140;
            this.lbSCOPTitle.Text = "XSCOPTitle";
            //// 
            //// lbCOPValue
            //// 
            this.lbCOPValue.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lbCOPValue.Appearance.Options.UseForeColor = true;
            this.lbCOPValue.Location = new System.Drawing.Point(125, 340);
            this.lbCOPValue.Name = "lbCOPValue";
            this.lbCOPValue.Size = new System.Drawing.Size(0, 13);
            this.lbCOPValue.TabIndex = 139;
            //// 
            //// lbEERValue
            //// 
            this.lbEERValue.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lbEERValue.Appearance.Options.UseForeColor = true;
            this.lbEERValue.Location = new System.Drawing.Point(125, 320);
            this.lbEERValue.Name = "lbEERValue";
            this.lbEERValue.Size = new System.Drawing.Size(0, 13);
            this.lbEERValue.TabIndex = 138;
            //// 
            //// lbEERTitle
            //// 
            this.lbEERTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbEERTitle.Location = new System.Drawing.Point(18, 320);
            this.lbEERTitle.Name = "lbEERTitle";
            this.lbEERTitle.Size = new System.Drawing.Size(100, 13);
            this.lbEERTitle.TabIndex = 137;
            this.lbEERTitle.Text = "XEERTitle";
            //// 
            //// lbCOPTitle
            //// 
            this.lbCOPTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbCOPTitle.Location = new System.Drawing.Point(18, 340);
            this.lbCOPTitle.Name = "lbCOPTitle";
            this.lbCOPTitle.Size = new System.Drawing.Size(100, 13);
            this.lbCOPTitle.TabIndex = 136;
            this.lbCOPTitle.Text = "XCOPTitle";
            //// 
            //// panel5
            //// 
            this.panel5.BackColor = System.Drawing.Color.Silver;
            this.panel5.Location = new System.Drawing.Point(7, 294);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(246, 1);
            this.panel5.TabIndex = 135;
            //// 
            //// button2
            //// 
            this.button2.Location = new System.Drawing.Point(198, 4);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(39, 23);
            this.button2.TabIndex = 134;
            this.button2.Text = "NRB";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            //// 
            //// button1
            //// 
            this.button1.Location = new System.Drawing.Point(153, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(39, 23);
            this.button1.TabIndex = 134;
            this.button1.Text = "ORB";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            //// 
            //// panel3
            //// 
            this.panel3.BackColor = System.Drawing.Color.Silver;
            this.panel3.Location = new System.Drawing.Point(7, 45);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(246, 1);
            this.panel3.TabIndex = 127;
            //// 
            //// rdoBeforeExtensionDuties
            //// 
            this.rdoBeforeExtensionDuties.AutoSize = true;
            this.rdoBeforeExtensionDuties.Enabled = false;
            this.rdoBeforeExtensionDuties.Location = new System.Drawing.Point(6, 3);
            this.rdoBeforeExtensionDuties.Name = "rdoBeforeExtensionDuties";
            this.rdoBeforeExtensionDuties.Size = new System.Drawing.Size(139, 17);
            this.rdoBeforeExtensionDuties.TabIndex = 133;
            this.rdoBeforeExtensionDuties.TabStop = true;
            this.rdoBeforeExtensionDuties.Text = "XBeforeExtensionDuties";
            this.rdoBeforeExtensionDuties.UseVisualStyleBackColor = true;
            this.rdoBeforeExtensionDuties.CheckedChanged += new System.EventHandler(this.rdoBeforeExtensionDuties_CheckedChanged);
            //// 
            //// rdoAfterExtensionDuties
            //// 
            this.rdoAfterExtensionDuties.AutoSize = true;
            this.rdoAfterExtensionDuties.Checked = true;
            this.rdoAfterExtensionDuties.Enabled = false;
            this.rdoAfterExtensionDuties.Location = new System.Drawing.Point(6, 24);
            this.rdoAfterExtensionDuties.Name = "rdoAfterExtensionDuties";
            this.rdoAfterExtensionDuties.Size = new System.Drawing.Size(130, 17);
            this.rdoAfterExtensionDuties.TabIndex = 132;
            this.rdoAfterExtensionDuties.TabStop = true;
            this.rdoAfterExtensionDuties.Text = "XAfterExtensionDuties";
            this.rdoAfterExtensionDuties.UseVisualStyleBackColor = true;
            this.rdoAfterExtensionDuties.CheckedChanged += new System.EventHandler(this.rdoAfterExtensionDuties_CheckedChanged);
            //// 
            //// lbNominalColumnTitle2
            //// 
            this.lbNominalColumnTitle2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbNominalColumnTitle2.Location = new System.Drawing.Point(125, 220);
            this.lbNominalColumnTitle2.Name = "lbNominalColumnTitle2";
            this.lbNominalColumnTitle2.Size = new System.Drawing.Size(62, 13);
            this.lbNominalColumnTitle2.TabIndex = 131;
            this.lbNominalColumnTitle2.Text = "XNominal";
            //// 
            //// lbDistributedColumnTitle
            //// 
            this.lbDistributedColumnTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbDistributedColumnTitle.Location = new System.Drawing.Point(202, 220);
            this.lbDistributedColumnTitle.Name = "lbDistributedColumnTitle";
            this.lbDistributedColumnTitle.Size = new System.Drawing.Size(70, 13);
            this.lbDistributedColumnTitle.TabIndex = 131;
            this.lbDistributedColumnTitle.Text = "XDistributed";
            //// 
            //// lbCorectedColumnTitle
            //// 
            this.lbCorectedColumnTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbCorectedColumnTitle.Location = new System.Drawing.Point(202, 145);
            this.lbCorectedColumnTitle.Name = "lbCorectedColumnTitle";
            this.lbCorectedColumnTitle.Size = new System.Drawing.Size(70, 13);
            this.lbCorectedColumnTitle.TabIndex = 131;
            this.lbCorectedColumnTitle.Text = "XCorected";
            //// 
            //// lbNominalColumnTitle
            //// 
            this.lbNominalColumnTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbNominalColumnTitle.Location = new System.Drawing.Point(125, 145);
            this.lbNominalColumnTitle.Name = "lbNominalColumnTitle";
            this.lbNominalColumnTitle.Size = new System.Drawing.Size(62, 13);
            this.lbNominalColumnTitle.TabIndex = 131;
            this.lbNominalColumnTitle.Text = "XNominal";
            //// 
            //// lbTotalIUNominalCooling
            //// 
            this.lbTotalIUNominalCooling.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lbTotalIUNominalCooling.Appearance.Options.UseForeColor = true;
            this.lbTotalIUNominalCooling.Location = new System.Drawing.Point(125, 237);
            this.lbTotalIUNominalCooling.Name = "lbTotalIUNominalCooling";
            this.lbTotalIUNominalCooling.Size = new System.Drawing.Size(0, 13);
            this.lbTotalIUNominalCooling.TabIndex = 130;
            //// 
            //// lbTotalIUNominalHeating
            //// 
            this.lbTotalIUNominalHeating.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lbTotalIUNominalHeating.Appearance.Options.UseForeColor = true;
            this.lbTotalIUNominalHeating.Location = new System.Drawing.Point(125, 256);
            this.lbTotalIUNominalHeating.Name = "lbTotalIUNominalHeating";
            this.lbTotalIUNominalHeating.Size = new System.Drawing.Size(0, 13);
            this.lbTotalIUNominalHeating.TabIndex = 129;
            //// 
            //// lbTotalOUNominalHeating
            //// 
            this.lbTotalOUNominalHeating.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lbTotalOUNominalHeating.Appearance.Options.UseForeColor = true;
            this.lbTotalOUNominalHeating.Location = new System.Drawing.Point(125, 186);
            this.lbTotalOUNominalHeating.Name = "lbTotalOUNominalHeating";
            this.lbTotalOUNominalHeating.Size = new System.Drawing.Size(0, 13);
            this.lbTotalOUNominalHeating.TabIndex = 128;
            //// 
            //// lbTotalOUNominalCooling
            //// 
            this.lbTotalOUNominalCooling.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lbTotalOUNominalCooling.Appearance.Options.UseForeColor = true;
            this.lbTotalOUNominalCooling.Location = new System.Drawing.Point(125, 168);
            this.lbTotalOUNominalCooling.Name = "lbTotalOUNominalCooling";
            this.lbTotalOUNominalCooling.Size = new System.Drawing.Size(0, 13);
            this.lbTotalOUNominalCooling.TabIndex = 127;
            //// 
            //// panel1
            //// 
            this.panel1.BackColor = System.Drawing.Color.Silver;
            this.panel1.Location = new System.Drawing.Point(7, 211);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(246, 1);
            this.panel1.TabIndex = 126;
            //// 
            //// panel2
            //// 
            this.panel2.BackColor = System.Drawing.Color.Silver;
            this.panel2.Location = new System.Drawing.Point(7, 98);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(246, 1);
            this.panel2.TabIndex = 126;
            //// 
            //// lbDuties
            //// 
            this.lbDuties.AutoSize = true;
            this.lbDuties.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDuties.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lbDuties.Location = new System.Drawing.Point(8, 108);
            this.lbDuties.Name = "lbDuties";
            this.lbDuties.Size = new System.Drawing.Size(43, 13);
            this.lbDuties.TabIndex = 125;
            this.lbDuties.Text = "Duties";
            //// 
            //// lbDutSmallestRoom
            //// 
            this.lbDutSmallestRoom.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbDutSmallestRoom.Location = new System.Drawing.Point(10, 486);
            this.lbDutSmallestRoom.Name = "lbDutSmallestRoom";
            this.lbDutSmallestRoom.Size = new System.Drawing.Size(240, 13);
            this.lbDutSmallestRoom.TabIndex = 123;
            this.lbDutSmallestRoom.Text = "Smallest Room";
            //// 
            //// lbTotalOUHeating
            //// 
            this.lbTotalOUHeating.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lbTotalOUHeating.Appearance.Options.UseForeColor = true;
            this.lbTotalOUHeating.Location = new System.Drawing.Point(201, 186);
            this.lbTotalOUHeating.Name = "lbTotalOUHeating";
            this.lbTotalOUHeating.Size = new System.Drawing.Size(0, 13);
            this.lbTotalOUHeating.TabIndex = 122;
            //// 
            //// lbTotalOUCooling
            //// 
            this.lbTotalOUCooling.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lbTotalOUCooling.Appearance.Options.UseForeColor = true;
            this.lbTotalOUCooling.Location = new System.Drawing.Point(201, 168);
            this.lbTotalOUCooling.Name = "lbTotalOUCooling";
            this.lbTotalOUCooling.Size = new System.Drawing.Size(0, 13);
            this.lbTotalOUCooling.TabIndex = 121;
            //// 
            //// lbIndoorUnitCount
            //// 
            this.lbIndoorUnitCount.Location = new System.Drawing.Point(10, 500);
            this.lbIndoorUnitCount.Name = "lbIndoorUnitCount";
            this.lbIndoorUnitCount.Size = new System.Drawing.Size(66, 13);
            this.lbIndoorUnitCount.TabIndex = 124;
            this.lbIndoorUnitCount.Text = "Indoor Units :";
            //// 
            //// lbTotalDistrubutedSensible
            //// 
            this.lbTotalDistrubutedSensible.Location = new System.Drawing.Point(201, 275);
            this.lbTotalDistrubutedSensible.Name = "lbTotalDistrubutedSensible";
            this.lbTotalDistrubutedSensible.Size = new System.Drawing.Size(0, 13);
            this.lbTotalDistrubutedSensible.TabIndex = 120;
            //// 
            //// lbTotalDistrubutedHeating
            //// 
            this.lbTotalDistrubutedHeating.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lbTotalDistrubutedHeating.Appearance.Options.UseForeColor = true;
            this.lbTotalDistrubutedHeating.Location = new System.Drawing.Point(202, 256);
            this.lbTotalDistrubutedHeating.Name = "lbTotalDistrubutedHeating";
            this.lbTotalDistrubutedHeating.Size = new System.Drawing.Size(0, 13);
            this.lbTotalDistrubutedHeating.TabIndex = 119;
            //// 
            //// lbTotalDistrubutedCooling
            //// 
            this.lbTotalDistrubutedCooling.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lbTotalDistrubutedCooling.Appearance.Options.UseForeColor = true;
            this.lbTotalDistrubutedCooling.Location = new System.Drawing.Point(202, 237);
            this.lbTotalDistrubutedCooling.Name = "lbTotalDistrubutedCooling";
            this.lbTotalDistrubutedCooling.Size = new System.Drawing.Size(0, 13);
            this.lbTotalDistrubutedCooling.TabIndex = 118;
            //// 
            //// lbDutInSensible
            //// 
            this.lbDutInSensible.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbDutInSensible.Location = new System.Drawing.Point(19, 275);
            this.lbDutInSensible.Name = "lbDutInSensible";
            this.lbDutInSensible.Size = new System.Drawing.Size(150, 13);
            this.lbDutInSensible.TabIndex = 117;
            this.lbDutInSensible.Text = "Sensible";
            //// 
            //// lbDutInHeating
            //// 
            this.lbDutInHeating.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lbDutInHeating.Appearance.Options.UseForeColor = true;
            this.lbDutInHeating.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbDutInHeating.Location = new System.Drawing.Point(19, 256);
            this.lbDutInHeating.Name = "lbDutInHeating";
            this.lbDutInHeating.Size = new System.Drawing.Size(100, 13);
            this.lbDutInHeating.TabIndex = 116;
            this.lbDutInHeating.Text = "Heating";
            //// 
            //// lbDutInCooling
            //// 
            this.lbDutInCooling.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lbDutInCooling.Appearance.Options.UseForeColor = true;
            this.lbDutInCooling.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbDutInCooling.Location = new System.Drawing.Point(19, 237);
            this.lbDutInCooling.Name = "lbDutInCooling";
            this.lbDutInCooling.Size = new System.Drawing.Size(100, 13);
            this.lbDutInCooling.TabIndex = 115;
            this.lbDutInCooling.Text = "Cooling";
            //// 
            //// lbDutIndoorTotal
            //// 
            this.lbDutIndoorTotal.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbDutIndoorTotal.Appearance.Options.UseFont = true;
            this.lbDutIndoorTotal.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbDutIndoorTotal.Location = new System.Drawing.Point(12, 220);
            this.lbDutIndoorTotal.Name = "lbDutIndoorTotal";
            this.lbDutIndoorTotal.Size = new System.Drawing.Size(110, 13);
            this.lbDutIndoorTotal.TabIndex = 114;
            this.lbDutIndoorTotal.Text = "XIndoor Totals";
            //// 
            //// lbDutOutHeating
            //// 
            this.lbDutOutHeating.AutoEllipsis = true;
            this.lbDutOutHeating.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbDutOutHeating.Location = new System.Drawing.Point(18, 186);
            this.lbDutOutHeating.Name = "lbDutOutHeating";
            this.lbDutOutHeating.Size = new System.Drawing.Size(100, 13);
            this.lbDutOutHeating.TabIndex = 113;
            this.lbDutOutHeating.Text = "Heating";
            //// 
            //// lbDutOutCooling
            //// 
            this.lbDutOutCooling.AutoEllipsis = true;
            this.lbDutOutCooling.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbDutOutCooling.Location = new System.Drawing.Point(18, 165);
            this.lbDutOutCooling.Name = "lbDutOutCooling";
            this.lbDutOutCooling.Size = new System.Drawing.Size(100, 13);
            this.lbDutOutCooling.TabIndex = 112;
            this.lbDutOutCooling.Text = "Cooling";
            //// 
            //// lbDutOutdoor
            //// 
            this.lbDutOutdoor.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbDutOutdoor.Appearance.Options.UseFont = true;
            this.lbDutOutdoor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbDutOutdoor.Location = new System.Drawing.Point(11, 145);
            this.lbDutOutdoor.Name = "lbDutOutdoor";
            this.lbDutOutdoor.Size = new System.Drawing.Size(110, 13);
            this.lbDutOutdoor.TabIndex = 111;
            this.lbDutOutdoor.Text = "XOutdoor Totals";
            //// 
            //// lbCapacityRatio
            //// 
            this.lbCapacityRatio.Location = new System.Drawing.Point(123, 123);
            this.lbCapacityRatio.Name = "lbCapacityRatio";
            this.lbCapacityRatio.Size = new System.Drawing.Size(0, 13);
            this.lbCapacityRatio.TabIndex = 110;
            //// 
            //// lbDutCapactiy
            //// 
            this.lbDutCapactiy.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbDutCapactiy.Appearance.Options.UseFont = true;
            this.lbDutCapactiy.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbDutCapactiy.Location = new System.Drawing.Point(10, 124);
            this.lbDutCapactiy.Name = "lbDutCapactiy";
            this.lbDutCapactiy.Size = new System.Drawing.Size(110, 13);
            this.lbDutCapactiy.TabIndex = 109;
            this.lbDutCapactiy.Text = "XCapacity Ratio";
            //// 
            //// lbLimitDensityMax
            //// 
            this.lbLimitDensityMax.AutoSize = true;
            this.lbLimitDensityMax.Location = new System.Drawing.Point(120, 63);
            this.lbLimitDensityMax.Name = "lbLimitDensityMax";
            this.lbLimitDensityMax.Size = new System.Drawing.Size(126, 13);
            this.lbLimitDensityMax.TabIndex = 108;
            this.lbLimitDensityMax.Text = "max 0.44 kg/m3 (EN378)";
            //// 
            //// lbAddCharge
            //// 
            this.lbAddCharge.AutoSize = true;
            this.lbAddCharge.Location = new System.Drawing.Point(149, 76);
            this.lbAddCharge.Name = "lbAddCharge";
            this.lbAddCharge.Size = new System.Drawing.Size(0, 13);
            this.lbAddCharge.TabIndex = 107;
            //// 
            //// lbAdditionalCharge
            //// 
            this.lbAdditionalCharge.AutoEllipsis = true;
            this.lbAdditionalCharge.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAdditionalCharge.Location = new System.Drawing.Point(7, 76);
            this.lbAdditionalCharge.Name = "lbAdditionalCharge";
            this.lbAdditionalCharge.Size = new System.Drawing.Size(110, 16);
            this.lbAdditionalCharge.TabIndex = 106;
            this.lbAdditionalCharge.Text = "Additional Charge";
            //// 
            //// lbLimitDensity
            //// 
            this.lbLimitDensity.AutoSize = true;
            this.lbLimitDensity.Location = new System.Drawing.Point(120, 50);
            this.lbLimitDensity.Name = "lbLimitDensity";
            this.lbLimitDensity.Size = new System.Drawing.Size(0, 13);
            this.lbLimitDensity.TabIndex = 105;
            //// 
            //// lbLD
            //// 
            this.lbLD.AutoEllipsis = true;
            this.lbLD.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLD.Location = new System.Drawing.Point(8, 50);
            this.lbLD.Name = "lbLD";
            this.lbLD.Size = new System.Drawing.Size(110, 16);
            this.lbLD.TabIndex = 104;
            this.lbLD.Text = "Limit Density";
            //// 
            //// barProjectExplorerWindow
            //// 
            this.barProjectExplorerWindow.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barProjectExplorerWindow.Caption = "xProject explorer";
            this.barProjectExplorerWindow.CloseSubMenuOnClick = false;
            this.barProjectExplorerWindow.Id = 68;
            this.barProjectExplorerWindow.Name = "barProjectExplorerWindow";
            this.barProjectExplorerWindow.Tag = ((object)(this.dpExplore));
            this.barProjectExplorerWindow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnWindowButtonClick);
            //// 
            //// dpExplore
            //// 
            this.dpExplore.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.dpExplore.Appearance.Options.UseBackColor = true;
            this.dpExplore.Controls.Add(this.dockPanel2_Container);
            this.dpExplore.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dpExplore.FloatSize = new System.Drawing.Size(200, 395);
            this.dpExplore.FloatVertical = true;
            this.dpExplore.ID = new System.Guid("acf32085-d140-42cc-8e3a-9f84d963521a");
            this.dpExplore.Location = new System.Drawing.Point(4, 21);
            this.dpExplore.Name = "dpExplore";
            this.dpExplore.Options.ShowMaximizeButton = false;
            this.dpExplore.Size = new System.Drawing.Size(265, 635);
            this.dpExplore.Text = "XProject Explorer";
            this.dpExplore.ClosingPanel += new DevExpress.XtraBars.Docking.DockPanelCancelEventHandler(this.dpExplore_ClosingPanel);
            this.dpExplore.DockChanged += new System.EventHandler(this.OnExplorerOrToolboxDockChange);
            //// 
            //// dockPanel2_Container
            //// 
            this.dockPanel2_Container.AutoScroll = true;
            this.dockPanel2_Container.Controls.Add(this.controlContainer1);
            this.dockPanel2_Container.Location = new System.Drawing.Point(0, 0);
            this.dockPanel2_Container.Name = "dockPanel2_Container";
            this.dockPanel2_Container.Size = new System.Drawing.Size(265, 635);
            this.dockPanel2_Container.TabIndex = 0;
            //// 
            //// controlContainer1
            //// 
            this.controlContainer1.AutoSize = true;
            this.controlContainer1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.controlContainer1.Controls.Add(this.toolStrip1, 0, 0);
            this.controlContainer1.Controls.Add(this.tvExplore, 0, 1);
            this.controlContainer1.Controls.Add(this.propertyGrid1, 0, 2);
            this.controlContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlContainer1.Location = new System.Drawing.Point(0, 0);
            this.controlContainer1.Name = "controlContainer1";
            this.controlContainer1.RowCount = 3;
            this.controlContainer1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.controlContainer1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.controlContainer1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.controlContainer1.Size = new System.Drawing.Size(265, 635);
            this.controlContainer1.TabIndex = 0;
            //// 
            //// toolStrip1
            //// 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripNewSystemButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(265, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            //// 
            //// toolStripNewSystemButton
            //// 
            this.toolStripNewSystemButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripNewSystemButton.Name = "toolStripNewSystemButton";
            this.toolStripNewSystemButton.Size = new System.Drawing.Size(98, 22);
            this.toolStripNewSystemButton.Text = "toolStripButton1";
            this.toolStripNewSystemButton.Click += new System.EventHandler(this.OnNewSystemToolStripButtonClick);
            //// 
            //// tvExplore
            //// 
            this.tvExplore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvExplore.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvExplore.FullRowSelect = true;
            this.tvExplore.HideSelection = false;
            this.tvExplore.Location = new System.Drawing.Point(3, 28);
            this.tvExplore.Name = "tvExplore";
            this.tvExplore.ShowNodeToolTips = true;
            this.tvExplore.ShowPlusMinus = false;
            this.tvExplore.ShowRootLines = false;
            this.tvExplore.Size = new System.Drawing.Size(259, 451);
            this.tvExplore.TabIndex = 0;
            //// 
            //// propertyGrid1
            //// 
            this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid1.Location = new System.Drawing.Point(3, 485);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new System.Drawing.Size(259, 147);
            this.propertyGrid1.TabIndex = 2;
            this.propertyGrid1.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.OnPropertyGridChange);
            //// 
            //// barToolboxWindow
            //// 
            this.barToolboxWindow.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barToolboxWindow.Caption = "xToolbox";
            this.barToolboxWindow.CloseSubMenuOnClick = false;
            this.barToolboxWindow.Id = 69;
            this.barToolboxWindow.Name = "barToolboxWindow";
            this.barToolboxWindow.Tag = ((object)(this.dpToolbox));
            this.barToolboxWindow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnWindowButtonClick);
            //// 
            //// dpToolbox
            //// 
            this.dpToolbox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.dpToolbox.Appearance.Options.UseBackColor = true;
            this.dpToolbox.BackColor = System.Drawing.SystemColors.Control;
            this.dpToolbox.Controls.Add(this.dockPanel1_Container);
            this.dpToolbox.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dpToolbox.FloatSize = new System.Drawing.Size(200, 430);
            this.dpToolbox.FloatVertical = true;
            this.dpToolbox.ID = new System.Guid("da09d296-0c87-4f18-8a68-f2ae5920174f");
            this.dpToolbox.ImageIndex = 5;
            this.dpToolbox.Location = new System.Drawing.Point(4, 21);
            this.dpToolbox.Name = "dpToolbox";
            this.dpToolbox.Options.ShowMaximizeButton = false;
            this.dpToolbox.Size = new System.Drawing.Size(265, 635);
            this.dpToolbox.Text = "XToolbox";
            this.dpToolbox.ClosingPanel += new DevExpress.XtraBars.Docking.DockPanelCancelEventHandler(this.dpToolbox_ClosingPanel);
            this.dpToolbox.DockChanged += new System.EventHandler(this.OnExplorerOrToolboxDockChange);
            this.dpToolbox.Enter += new System.EventHandler(this.dpToolbox_Enter);
            //// 
            //// dockPanel1_Container
            //// 
            this.dockPanel1_Container.AutoScroll = true;
            this.dockPanel1_Container.Controls.Add(this.gcPipeElements);
            this.dockPanel1_Container.Controls.Add(this.gcOther);
            this.dockPanel1_Container.Controls.Add(this.gcControls);
            this.dockPanel1_Container.Controls.Add(this.gcSystemControls);
            this.dockPanel1_Container.Controls.Add(this.gcIndoorUnits);
            this.dockPanel1_Container.Controls.Add(this.gcOutdoor);
            this.dockPanel1_Container.Location = new System.Drawing.Point(0, 0);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(265, 635);
            this.dockPanel1_Container.TabIndex = 0;
            //// 
            //// gcPipeElements
            //// 
            this.gcPipeElements.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.gcPipeElements.Appearance.Options.UseBackColor = true;
            this.gcPipeElements.AppearanceCaption.BackColor = System.Drawing.Color.White;
            this.gcPipeElements.AppearanceCaption.BackColor2 = System.Drawing.Color.Silver;
            this.gcPipeElements.AppearanceCaption.BorderColor = System.Drawing.Color.Transparent;
            this.gcPipeElements.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcPipeElements.AppearanceCaption.ForeColor = System.Drawing.Color.Black;
            this.gcPipeElements.AppearanceCaption.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.gcPipeElements.AppearanceCaption.Options.UseBackColor = true;
            this.gcPipeElements.AppearanceCaption.Options.UseBorderColor = true;
            this.gcPipeElements.AppearanceCaption.Options.UseFont = true;
            this.gcPipeElements.AppearanceCaption.Options.UseForeColor = true;
            this.gcPipeElements.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.gcPipeElements.CaptionLocation = DevExpress.Utils.Locations.Top;
            this.gcPipeElements.Dock = System.Windows.Forms.DockStyle.Top;
            this.gcPipeElements.Location = new System.Drawing.Point(0, 558);
            this.gcPipeElements.LookAndFeel.SkinName = "The Asphalt World";
            this.gcPipeElements.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.gcPipeElements.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gcPipeElements.Name = "gcPipeElements";
            this.gcPipeElements.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.gcPipeElements.Size = new System.Drawing.Size(248, 117);
            this.gcPipeElements.TabIndex = 3;
            this.gcPipeElements.Text = "xSpecial segments";
            this.gcPipeElements.Visible = false;
            //// 
            //// gcOther
            //// 
            this.gcOther.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.gcOther.Appearance.Options.UseBackColor = true;
            this.gcOther.AppearanceCaption.BackColor = System.Drawing.Color.White;
            this.gcOther.AppearanceCaption.BackColor2 = System.Drawing.Color.Silver;
            this.gcOther.AppearanceCaption.BorderColor = System.Drawing.Color.Transparent;
            this.gcOther.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcOther.AppearanceCaption.ForeColor = System.Drawing.Color.Black;
            this.gcOther.AppearanceCaption.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.gcOther.AppearanceCaption.Options.UseBackColor = true;
            this.gcOther.AppearanceCaption.Options.UseBorderColor = true;
            this.gcOther.AppearanceCaption.Options.UseFont = true;
            this.gcOther.AppearanceCaption.Options.UseForeColor = true;
            this.gcOther.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.gcOther.CaptionLocation = DevExpress.Utils.Locations.Top;
            this.gcOther.Dock = System.Windows.Forms.DockStyle.Top;
            this.gcOther.Location = new System.Drawing.Point(0, 481);
            this.gcOther.LookAndFeel.SkinName = "The Asphalt World";
            this.gcOther.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.gcOther.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gcOther.Name = "gcOther";
            this.gcOther.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.gcOther.Size = new System.Drawing.Size(248, 77);
            this.gcOther.TabIndex = 3;
            this.gcOther.Text = "Other";
            //// 
            //// gcControls
            //// 
            this.gcControls.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.gcControls.Appearance.Options.UseBackColor = true;
            this.gcControls.AppearanceCaption.BackColor = System.Drawing.Color.White;
            this.gcControls.AppearanceCaption.BackColor2 = System.Drawing.Color.Silver;
            this.gcControls.AppearanceCaption.BorderColor = System.Drawing.Color.Transparent;
            this.gcControls.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcControls.AppearanceCaption.ForeColor = System.Drawing.Color.Black;
            this.gcControls.AppearanceCaption.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.gcControls.AppearanceCaption.Options.UseBackColor = true;
            this.gcControls.AppearanceCaption.Options.UseBorderColor = true;
            this.gcControls.AppearanceCaption.Options.UseFont = true;
            this.gcControls.AppearanceCaption.Options.UseForeColor = true;
            this.gcControls.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.gcControls.CaptionLocation = DevExpress.Utils.Locations.Top;
            this.gcControls.Dock = System.Windows.Forms.DockStyle.Top;
            this.gcControls.Location = new System.Drawing.Point(0, 389);
            this.gcControls.LookAndFeel.SkinName = "The Asphalt World";
            this.gcControls.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.gcControls.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gcControls.Name = "gcControls";
            this.gcControls.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.gcControls.Size = new System.Drawing.Size(248, 92);
            this.gcControls.TabIndex = 9;
            this.gcControls.Text = "XOther";
            this.gcControls.Visible = false;
            //// 
            //// gcSystemControls
            //// 
            this.gcSystemControls.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.gcSystemControls.Appearance.Options.UseBackColor = true;
            this.gcSystemControls.AppearanceCaption.BackColor = System.Drawing.Color.White;
            this.gcSystemControls.AppearanceCaption.BackColor2 = System.Drawing.Color.Silver;
            this.gcSystemControls.AppearanceCaption.BorderColor = System.Drawing.Color.Transparent;
            this.gcSystemControls.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcSystemControls.AppearanceCaption.ForeColor = System.Drawing.Color.Black;
            this.gcSystemControls.AppearanceCaption.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.gcSystemControls.AppearanceCaption.Options.UseBackColor = true;
            this.gcSystemControls.AppearanceCaption.Options.UseBorderColor = true;
            this.gcSystemControls.AppearanceCaption.Options.UseFont = true;
            this.gcSystemControls.AppearanceCaption.Options.UseForeColor = true;
            this.gcSystemControls.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.gcSystemControls.CaptionLocation = DevExpress.Utils.Locations.Top;
            this.gcSystemControls.Dock = System.Windows.Forms.DockStyle.Top;
            this.gcSystemControls.ImeMode = System.Windows.Forms.ImeMode.On;
            this.gcSystemControls.Location = new System.Drawing.Point(0, 284);
            this.gcSystemControls.LookAndFeel.SkinName = "The Asphalt World";
            this.gcSystemControls.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.gcSystemControls.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gcSystemControls.Name = "gcSystemControls";
            this.gcSystemControls.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.gcSystemControls.Size = new System.Drawing.Size(248, 105);
            this.gcSystemControls.TabIndex = 1;
            this.gcSystemControls.Text = "S-Net Controllers";
            this.gcSystemControls.Visible = false;
            //// 
            //// gcIndoorUnits
            //// 
            this.gcIndoorUnits.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.gcIndoorUnits.Appearance.Options.UseBackColor = true;
            this.gcIndoorUnits.AppearanceCaption.BackColor = System.Drawing.Color.White;
            this.gcIndoorUnits.AppearanceCaption.BackColor2 = System.Drawing.Color.Silver;
            this.gcIndoorUnits.AppearanceCaption.BorderColor = System.Drawing.Color.Transparent;
            this.gcIndoorUnits.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcIndoorUnits.AppearanceCaption.ForeColor = System.Drawing.Color.Black;
            this.gcIndoorUnits.AppearanceCaption.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.gcIndoorUnits.AppearanceCaption.Options.UseBackColor = true;
            this.gcIndoorUnits.AppearanceCaption.Options.UseBorderColor = true;
            this.gcIndoorUnits.AppearanceCaption.Options.UseFont = true;
            this.gcIndoorUnits.AppearanceCaption.Options.UseForeColor = true;
            this.gcIndoorUnits.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.gcIndoorUnits.CaptionLocation = DevExpress.Utils.Locations.Top;
            this.gcIndoorUnits.Dock = System.Windows.Forms.DockStyle.Top;
            this.gcIndoorUnits.Location = new System.Drawing.Point(0, 52);
            this.gcIndoorUnits.LookAndFeel.SkinName = "The Asphalt World";
            this.gcIndoorUnits.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.gcIndoorUnits.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gcIndoorUnits.Name = "gcIndoorUnits";
            this.gcIndoorUnits.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.gcIndoorUnits.Size = new System.Drawing.Size(248, 232);
            this.gcIndoorUnits.TabIndex = 0;
            this.gcIndoorUnits.Text = "XIndoor Units";
            //// 
            //// gcOutdoor
            //// 
            this.gcOutdoor.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.gcOutdoor.Appearance.Options.UseBackColor = true;
            this.gcOutdoor.AppearanceCaption.BackColor = System.Drawing.Color.White;
            this.gcOutdoor.AppearanceCaption.BackColor2 = System.Drawing.Color.Silver;
            this.gcOutdoor.AppearanceCaption.BorderColor = System.Drawing.Color.Transparent;
            this.gcOutdoor.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcOutdoor.AppearanceCaption.ForeColor = System.Drawing.Color.Black;
            this.gcOutdoor.AppearanceCaption.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.gcOutdoor.AppearanceCaption.Options.UseBackColor = true;
            this.gcOutdoor.AppearanceCaption.Options.UseBorderColor = true;
            this.gcOutdoor.AppearanceCaption.Options.UseFont = true;
            this.gcOutdoor.AppearanceCaption.Options.UseForeColor = true;
            this.gcOutdoor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.gcOutdoor.CaptionLocation = DevExpress.Utils.Locations.Top;
            this.gcOutdoor.Dock = System.Windows.Forms.DockStyle.Top;
            this.gcOutdoor.Location = new System.Drawing.Point(0, 0);
            this.gcOutdoor.LookAndFeel.SkinName = "The Asphalt World";
            this.gcOutdoor.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.gcOutdoor.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gcOutdoor.Name = "gcOutdoor";
            this.gcOutdoor.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.gcOutdoor.Size = new System.Drawing.Size(248, 52);
            this.gcOutdoor.TabIndex = 15;
            this.gcOutdoor.Text = "XOutdoor Unit";
            //// 
            //// barToolbars
            //// 
            this.barToolbars.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barToolbars.Caption = "xToolbars";
            this.barToolbars.DropDownControl = this.toolBars;
            this.barToolbars.Id = 72;
            this.barToolbars.Name = "barToolbars";
            //// 
            //// toolBars
            //// 
            this.toolBars.Manager = this.barManager;
            this.toolBars.Name = "toolBars";
            this.toolBars.Popup += new System.EventHandler(this.OnToolBarsPopUp);
            //// 
            //// barFitToScreen
            //// 
            this.barFitToScreen.Caption = "xFit to screen";
            this.barFitToScreen.Id = 52;
            this.barFitToScreen.Name = "barFitToScreen";
            //// 
            //// barZoomFrame
            //// 
            this.barZoomFrame.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barZoomFrame.Caption = "xZoom frame";
            this.barZoomFrame.Id = 74;
            this.barZoomFrame.Name = "barZoomFrame";
            //// 
            //// barZoomIn
            //// 
            this.barZoomIn.Caption = "xZoom in";
            this.barZoomIn.Id = 53;
            this.barZoomIn.Name = "barZoomIn";
            //// 
            //// barZoomOut
            //// 
            this.barZoomOut.Caption = "xZoom out";
            this.barZoomOut.Id = 54;
            this.barZoomOut.Name = "barZoomOut";
            //// 
            //// toolBarFile
            //// 
            this.toolBarFile.BarName = "xFile";
            this.toolBarFile.DockCol = 0;
            this.toolBarFile.DockRow = 1;
            this.toolBarFile.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.toolBarFile.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barNewProject),
            new DevExpress.XtraBars.LinkPersistInfo(this.barOpen),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSaveAs),
            new DevExpress.XtraBars.LinkPersistInfo(this.barPrint, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barExportToAutoCad),
            new DevExpress.XtraBars.LinkPersistInfo(this.barExportEquipmentListDropDown),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCalculationTable, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barPriceList, true)});
            this.toolBarFile.OptionsBar.AllowQuickCustomization = false;
            this.toolBarFile.OptionsBar.DisableCustomization = true;
            this.toolBarFile.Text = "xFile";
            //// 
            //// toolBarEdit
            //// 
            this.toolBarEdit.BarName = "Custom 4";
            this.toolBarEdit.DockCol = 1;
            this.toolBarEdit.DockRow = 1;
            this.toolBarEdit.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.toolBarEdit.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barUndo),
            new DevExpress.XtraBars.LinkPersistInfo(this.barRedo),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.barPaste),
            new DevExpress.XtraBars.LinkPersistInfo(this.barDelete)});
            this.toolBarEdit.Offset = 503;
            this.toolBarEdit.OptionsBar.AllowQuickCustomization = false;
            this.toolBarEdit.OptionsBar.DisableCustomization = true;
            this.toolBarEdit.Text = "xEdit";
            //// 
            //// toolBarSystem
            //// 
            this.toolBarSystem.BarName = "Custom 5";
            this.toolBarSystem.DockCol = 0;
            this.toolBarSystem.DockRow = 2;
            this.toolBarSystem.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.toolBarSystem.FloatLocation = new System.Drawing.Point(22, 177);
            this.toolBarSystem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barNewSystem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barConvertSystemPipeType),
            new DevExpress.XtraBars.LinkPersistInfo(this.barConvertToMounting),
            new DevExpress.XtraBars.LinkPersistInfo(this.barConvertToPrinciple),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCloneSystem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barClearSystem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barAutoPipingWiringDropDown, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSelectNextCommunicationWithZeroLength),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSystemProperties, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barUpdateOldWorelessControllers)});
            this.toolBarSystem.OptionsBar.AllowQuickCustomization = false;
            this.toolBarSystem.OptionsBar.DisableCustomization = true;
            this.toolBarSystem.Text = "xSystem";
            //// 
            //// toolBarScheme
            //// 
            this.toolBarScheme.BarName = "Custom 6";
            this.toolBarScheme.DockCol = 1;
            this.toolBarScheme.DockRow = 2;
            this.toolBarScheme.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.toolBarScheme.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSelectMode),
            new DevExpress.XtraBars.LinkPersistInfo(this.barDrawMode),
            new DevExpress.XtraBars.LinkPersistInfo(this.barGrabTool),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBackground, true)});
            this.toolBarScheme.Offset = 504;
            this.toolBarScheme.OptionsBar.AllowQuickCustomization = false;
            this.toolBarScheme.OptionsBar.DisableCustomization = true;
            this.toolBarScheme.Text = "xScheme";
            //// 
            //// toolBarZoom
            //// 
            this.toolBarZoom.BarName = "Custom 7";
            this.toolBarZoom.DockCol = 0;
            this.toolBarZoom.DockRow = 3;
            this.toolBarZoom.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.toolBarZoom.FloatLocation = new System.Drawing.Point(56, 185);
            this.toolBarZoom.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barFitToScreen),
            new DevExpress.XtraBars.LinkPersistInfo(this.barZoomFrame),
            new DevExpress.XtraBars.LinkPersistInfo(this.barZoomIn),
            new DevExpress.XtraBars.LinkPersistInfo(this.barZoomOut)});
            this.toolBarZoom.OptionsBar.AllowQuickCustomization = false;
            this.toolBarZoom.OptionsBar.DisableCustomization = true;
            this.toolBarZoom.Text = "xZoom";
            //// 
            //// barAndDockingController
            //// 
            this.barAndDockingController.PaintStyleName = "OfficeXP";
            //// 
            //// dockManager
            //// 
            this.dockManager.Controller = this.barAndDockingController;
            this.dockManager.Form = this;
            this.dockManager.Images = this.imageList1;
            this.dockManager.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.panelContainer3,
            this.panelContainer1});
            this.dockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            //// 
            //// imageList1
            //// 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Fuchsia;
            //// 
            //// panelContainer3
            //// 
            this.panelContainer3.Controls.Add(this.panelContainer4);
            this.panelContainer3.Controls.Add(this.panelContainer2);
            this.panelContainer3.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.panelContainer3.FloatSize = new System.Drawing.Size(349, 172);
            this.panelContainer3.ID = new System.Guid("0dc3a802-86a8-4658-b46d-3b41642e4097");
            this.panelContainer3.Location = new System.Drawing.Point(694, 96);
            this.panelContainer3.Name = "panelContainer3";
            this.panelContainer3.Size = new System.Drawing.Size(318, 683);
            this.panelContainer3.Text = "panelContainer3";
            //// 
            //// panelContainer4
            //// 
            this.panelContainer4.ActiveChild = this.thumbnailDockPanel;
            this.panelContainer4.Controls.Add(this.thumbnailDockPanel);
            this.panelContainer4.Controls.Add(this.informationDockPanel);
            this.panelContainer4.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.panelContainer4.FloatSize = new System.Drawing.Size(349, 172);
            this.panelContainer4.ID = new System.Guid("edb8c37f-988f-4c1a-ae26-0960c3700bdd");
            this.panelContainer4.Location = new System.Drawing.Point(0, 0);
            this.panelContainer4.Name = "panelContainer4";
            this.panelContainer4.Options.ShowMaximizeButton = false;
            this.panelContainer4.Size = new System.Drawing.Size(318, 220);
            this.panelContainer4.Tabbed = true;
            this.panelContainer4.Text = "panelContainer4";
            this.panelContainer4.ClosingPanel += new DevExpress.XtraBars.Docking.DockPanelCancelEventHandler(this.OnClosingDockPanel);
            //// 
            //// panelContainer2
            //// 
            this.panelContainer2.ActiveChild = this.lengthRestrictionsDockPanel;
            this.panelContainer2.Controls.Add(this.dutiesDockPanel);
            this.panelContainer2.Controls.Add(this.lengthRestrictionsDockPanel);
            this.panelContainer2.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.panelContainer2.FloatSize = new System.Drawing.Size(303, 414);
            this.panelContainer2.FloatVertical = true;
            this.panelContainer2.ID = new System.Guid("86a82e59-70a9-40f4-b83b-682c7fea5f49");
            this.panelContainer2.Location = new System.Drawing.Point(0, 220);
            this.panelContainer2.Name = "panelContainer2";
            this.panelContainer2.Size = new System.Drawing.Size(318, 463);
            this.panelContainer2.Tabbed = true;
            this.panelContainer2.Text = "panelContainer2";
            this.panelContainer2.ClosingPanel += new DevExpress.XtraBars.Docking.DockPanelCancelEventHandler(this.OnClosingDockPanel);
            //// 
            //// panelContainer1
            //// 
            this.panelContainer1.ActiveChild = this.dpToolbox;
            this.panelContainer1.Controls.Add(this.dpExplore);
            this.panelContainer1.Controls.Add(this.dpToolbox);
            this.panelContainer1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.panelContainer1.FloatSize = new System.Drawing.Size(200, 430);
            this.panelContainer1.FloatVertical = true;
            this.panelContainer1.ID = new System.Guid("6472f88d-e482-4dfa-8fb0-7e59c35bafee");
            this.panelContainer1.Location = new System.Drawing.Point(0, 96);
            this.panelContainer1.Name = "panelContainer1";
            this.panelContainer1.Size = new System.Drawing.Size(273, 683);
            this.panelContainer1.Tabbed = true;
            this.panelContainer1.TabsScroll = true;
            this.panelContainer1.Text = "panelContainer1";
            this.panelContainer1.ClosingPanel += new DevExpress.XtraBars.Docking.DockPanelCancelEventHandler(this.OnClosingDockPanel);
            this.panelContainer1.DockChanged += new System.EventHandler(this.panelContainer1_DockChanged);
            //// 
            //// mdiManager
            //// 
            this.mdiManager.AllowDragDrop = DevExpress.Utils.DefaultBoolean.False;
            this.mdiManager.Controller = this.controllerForMdiManager;
            this.mdiManager.HeaderButtons = ((DevExpress.XtraTab.TabButtons)(((DevExpress.XtraTab.TabButtons.Prev | DevExpress.XtraTab.TabButtons.Next) 
            | DevExpress.XtraTab.TabButtons.Close)));
            this.mdiManager.HeaderButtonsShowMode = DevExpress.XtraTab.TabButtonShowMode.Always;
            this.mdiManager.MdiParent = this;
            this.mdiManager.SelectedPageChanged += new System.EventHandler(this.mdiManager_SelectedPageChanged);
            this.mdiManager.PageAdded += new DevExpress.XtraTabbedMdi.MdiTabPageEventHandler(this.mdiManager_PageAdded);
            this.mdiManager.PageRemoved += new DevExpress.XtraTabbedMdi.MdiTabPageEventHandler(this.mdiManager_PageRemoved);
            //// 
            //// controllerForMdiManager
            //// 
            this.controllerForMdiManager.LookAndFeel.UseDefaultLookAndFeel = false;
            this.controllerForMdiManager.LookAndFeel.UseWindowsXPTheme = true;
            //// 
            //// defaultLookAndFeel1
            //// 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Black";
            //// 
            //// listView1
            //// 
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(231, 77);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            //// 
            //// columnHeader1
            //// 
            this.columnHeader1.Text = "XCode";
            this.columnHeader1.Width = 45;
            //// 
            //// columnHeader2
            //// 
            this.columnHeader2.Text = "XLiquid";
            this.columnHeader2.Width = 57;
            //// 
            //// columnHeader3
            //// 
            this.columnHeader3.Text = "XSuction";
            this.columnHeader3.Width = 54;
            //// 
            //// columnHeader4
            //// 
            this.columnHeader4.Text = "XDischarge";
            this.columnHeader4.Width = 69;
            //// 
            //// cmExplorerProject
            //// 
            this.cmExplorerProject.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNewSystem,
            this.toolStripSeparator1,
            this.mnuCloseProject,
            this.mnuSaveProject,
            this.projectPropertiesToolStripMenuItem});
            this.cmExplorerProject.Name = "contextMenuStrip1";
            this.cmExplorerProject.Size = new System.Drawing.Size(168, 98);
            //// 
            //// mnuNewSystem
            //// 
            this.mnuNewSystem.Name = "mnuNewSystem";
            this.mnuNewSystem.Size = new System.Drawing.Size(167, 22);
            //// 
            //// toolStripSeparator1
            //// 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(164, 6);
            //// 
            //// mnuCloseProject
            //// 
            this.mnuCloseProject.Name = "mnuCloseProject";
            this.mnuCloseProject.Size = new System.Drawing.Size(167, 22);
            //// 
            //// mnuSaveProject
            //// 
            this.mnuSaveProject.Name = "mnuSaveProject";
            this.mnuSaveProject.Size = new System.Drawing.Size(167, 22);
            //// 
            //// projectPropertiesToolStripMenuItem
            //// 
            this.projectPropertiesToolStripMenuItem.Name = "projectPropertiesToolStripMenuItem";
            this.projectPropertiesToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.projectPropertiesToolStripMenuItem.Text = "Project Properties";
            //// 
            //// mnuWizard
            //// 
            this.mnuWizard.Name = "mnuWizard";
            this.mnuWizard.Size = new System.Drawing.Size(32, 19);
            //// 
            //// mnuBlankSystem
            //// 
            this.mnuBlankSystem.Name = "mnuBlankSystem";
            this.mnuBlankSystem.Size = new System.Drawing.Size(32, 19);
            //// 
            //// ribbonPageGroup1
            //// 
            this.ribbonPageGroup1.AllowMinimize = false;
            this.ribbonPageGroup1.KeyTip = "";
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "XDisplay";
            //// 
            //// mnuNewProject
            //// 
            this.mnuNewProject.Image = ((System.Drawing.Image)(resources.GetObject("mnuNewProject.Image")));
            this.mnuNewProject.Name = "mnuNewProject";
            this.mnuNewProject.Size = new System.Drawing.Size(175, 22);
            this.mnuNewProject.Text = "Create New Project";
            this.mnuNewProject.Click += new System.EventHandler(this.mnuNewProject_Click);
            //// 
            //// cmNewProject
            //// 
            this.cmNewProject.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNewProject});
            this.cmNewProject.Name = "cmNewProject";
            this.cmNewProject.Size = new System.Drawing.Size(176, 26);
            //// 
            //// lstBranches
            //// 
            this.lstBranches.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.lstBranches.Dock = System.Windows.Forms.DockStyle.Top;
            this.lstBranches.FullRowSelect = true;
            this.lstBranches.GridLines = true;
            this.lstBranches.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstBranches.Location = new System.Drawing.Point(3, 3);
            this.lstBranches.MultiSelect = false;
            this.lstBranches.Name = "lstBranches";
            this.lstBranches.Size = new System.Drawing.Size(289, 1246);
            this.lstBranches.SmallImageList = this.imgListBranches;
            this.lstBranches.TabIndex = 3;
            this.lstBranches.UseCompatibleStateImageBehavior = false;
            this.lstBranches.View = System.Windows.Forms.View.Details;
            //// 
            //// columnHeader5
            //// 
            this.columnHeader5.Text = "XCode";
            this.columnHeader5.Width = 64;
            //// 
            //// columnHeader6
            //// 
            this.columnHeader6.Text = "XModel";
            this.columnHeader6.Width = 127;
            //// 
            //// columnHeader7
            //// 
            this.columnHeader7.Text = "XQty";
            //// 
            //// lstProjectDiameter_old
            //// 
            this.lstProjectDiameter_old.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12});
            this.lstProjectDiameter_old.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstProjectDiameter_old.FullRowSelect = true;
            this.lstProjectDiameter_old.Location = new System.Drawing.Point(3, 3);
            this.lstProjectDiameter_old.Name = "lstProjectDiameter_old";
            this.lstProjectDiameter_old.Size = new System.Drawing.Size(289, 608);
            this.lstProjectDiameter_old.TabIndex = 1;
            this.lstProjectDiameter_old.UseCompatibleStateImageBehavior = false;
            this.lstProjectDiameter_old.View = System.Windows.Forms.View.Details;
            //// 
            //// columnHeader8
            //// 
            this.columnHeader8.Text = "Code";
            this.columnHeader8.Width = 41;
            //// 
            //// columnHeader9
            //// 
            this.columnHeader9.Text = "Liquid";
            this.columnHeader9.Width = 49;
            //// 
            //// columnHeader10
            //// 
            this.columnHeader10.Text = "Suction";
            this.columnHeader10.Width = 57;
            //// 
            //// columnHeader11
            //// 
            this.columnHeader11.Text = "Discharge";
            //// 
            //// columnHeader12
            //// 
            this.columnHeader12.Text = "Length";
            //// 
            //// TfrmMain
            //// 
            this.ClientSize = new System.Drawing.Size(1012, 779);
            this.Controls.Add(this.panelContainer1);
            this.Controls.Add(this.panelContainer3);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IsMdiContainer = true;
            this.Name = "TfrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TfrmMain_FormClosing);
            this.Load += new System.EventHandler(this.TfrmMain_Load);
            this.Shown += new System.EventHandler(this.TfrmMain_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TfrmMain_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmMRU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupExportEquipmentList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupAutomaticPipingWiring)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.opacityPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTrackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupDuties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupWindows)).EndInit();
            this.thumbnailDockPanel.ResumeLayout(false);
            this.informationDockPanel.ResumeLayout(false);
            this.informationControlContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlInformation)).EndInit();
            this.tabControlInformation.ResumeLayout(false);
            this.tabPiping.ResumeLayout(false);
            this.tabBranches.ResumeLayout(false);
            this.tabProjectOverView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsEquipment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.lengthRestrictionsDockPanel.ResumeLayout(false);
            this.controlContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lengthRestrictionTabControl)).EndInit();
            this.lengthRestrictionTabControl.ResumeLayout(false);
            this.lengthRestrictionTabPage.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.RestrictionsSet1.ResumeLayout(false);
            this.RestrictionsSet1.PerformLayout();
            this.RestrictionsSet2.ResumeLayout(false);
            this.RestrictionsSet2.PerformLayout();
            this.RestrictionsSet10.ResumeLayout(false);
            this.RestrictionsSet10.PerformLayout();
            this.RestrictionsSet3.ResumeLayout(false);
            this.RestrictionsSet3.PerformLayout();
            this.RestrictionsSet4.ResumeLayout(false);
            this.RestrictionsSet4.PerformLayout();
            this.RestrictionsSet5.ResumeLayout(false);
            this.RestrictionsSet5.PerformLayout();
            this.RestrictionsSet11.ResumeLayout(false);
            this.RestrictionsSet11.PerformLayout();
            this.RestrictionsSet12.ResumeLayout(false);
            this.RestrictionsSet12.PerformLayout();
            this.RestrictionsSet6.ResumeLayout(false);
            this.RestrictionsSet6.PerformLayout();
            this.RestrictionsSet7.ResumeLayout(false);
            this.RestrictionsSet7.PerformLayout();
            this.RestrictionsSet8.ResumeLayout(false);
            this.RestrictionsSet8.PerformLayout();
            this.RestrictionsSet9.ResumeLayout(false);
            this.RestrictionsSet9.PerformLayout();
            this.dutiesDockPanel.ResumeLayout(false);
            this.controlContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlDuties)).EndInit();
            this.tabControlDuties.ResumeLayout(false);
            this.tabDuties.ResumeLayout(false);
            this.tabDuties.PerformLayout();
            this.dpExplore.ResumeLayout(false);
            this.dockPanel2_Container.ResumeLayout(false);
            this.dockPanel2_Container.PerformLayout();
            this.controlContainer1.ResumeLayout(false);
            this.controlContainer1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.dpToolbox.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcPipeElements)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcOther)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcControls)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSystemControls)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcIndoorUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcOutdoor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolBars)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            this.panelContainer3.ResumeLayout(false);
            this.panelContainer4.ResumeLayout(false);
            this.panelContainer2.ResumeLayout(false);
            this.panelContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mdiManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.controllerForMdiManager)).EndInit();
            this.cmExplorerProject.ResumeLayout(false);
            this.cmNewProject.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
