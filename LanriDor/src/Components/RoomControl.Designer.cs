namespace LanriDor.Components
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using Vrf.Core;
    using Vrf.Presentation.ViewModels;
    using LanriDor.Classes;

    public partial class RoomControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private SimpleButton btnRemoveRoom;
        private SimpleButton btnAddRoom;
        private GridControl gcRooms;
        private BandedGridView gvRooms;
        private GridBand gridBand4;
        private BandedGridColumn colRoomName;
        private GridBand gridBandCooling;
        private BandedGridColumn colDBCool;
        private BandedGridColumn colWBCool;
        private BandedGridColumn colRHCool;
        private GridBand gridBandHeating;
        private BandedGridColumn colDBHeat;
        private GridBand gridBand7;
        private BandedGridColumn colReqdCooling;
        private BandedGridColumn colReqdSensible;
        private BandedGridColumn colReqdHeating;
        private GridBand gridBandDimensions;
        private BandedGridColumn colLength;
        private RepositoryItemTextEdit tbRoomLength;
        private BandedGridColumn colWidth;
        private BandedGridColumn colHeight;
        private BandedGridView bandedGridView1;
        private GridBand gridBand3;
        private BandedGridColumn bandedGridColumn1;
        private GridBand gridBandCooling2;
        private BandedGridColumn bandedGridColumn2;
        private BandedGridColumn bandedGridColumn3;
        private BandedGridColumn bandedGridColumn4;
        private GridBand gridBandHeating2;
        private BandedGridColumn bandedGridColumn5;

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnRemoveRoom = new SimpleButton();
            this.btnAddRoom = new SimpleButton();
            this.gcRooms = new GridControl();
            this.gvRooms = new BandedGridView();
            this.gridBand4 = new GridBand();
            this.colRoomName = new BandedGridColumn();
            this.gridBandCooling = new GridBand();
            this.colDBCool = new BandedGridColumn();
            this.colWBCool = new BandedGridColumn();
            this.colRHCool = new BandedGridColumn();
            this.gridBandHeating = new GridBand();
            this.colDBHeat = new BandedGridColumn();
            this.gridBand7 = new GridBand();
            this.colReqdCooling = new BandedGridColumn();
            this.colReqdSensible = new BandedGridColumn();
            this.colReqdHeating = new BandedGridColumn();
            this.gridBandDimensions = new GridBand();
            this.colLength = new BandedGridColumn();
            this.tbRoomLength = new RepositoryItemTextEdit();
            this.colWidth = new BandedGridColumn();
            this.colHeight = new BandedGridColumn();
            this.bandedGridView1 = new BandedGridView();
            this.gridBand3 = new GridBand();
            this.bandedGridColumn1 = new BandedGridColumn();
            this.gridBandCooling2 = new GridBand();
            this.bandedGridColumn2 = new BandedGridColumn();
            this.bandedGridColumn3 = new BandedGridColumn();
            this.bandedGridColumn4 = new BandedGridColumn();
            this.gridBandHeating2 = new GridBand();
            this.bandedGridColumn5 = new BandedGridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gcRooms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRooms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRoomLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnRemoveRoom
            // 
            this.btnRemoveRoom.Location = new System.Drawing.Point(622, 32);
            this.btnRemoveRoom.Name = "btnRemoveRoom";
            this.btnRemoveRoom.Size = new System.Drawing.Size(75, 23);
            this.btnRemoveRoom.TabIndex = 5;
            this.btnRemoveRoom.Text = "Remove";
            this.btnRemoveRoom.Click += new System.EventHandler(this.RemoveRoom);
            // 
            // btnAddRoom
            // 
            this.btnAddRoom.Location = new System.Drawing.Point(622, 3);
            this.btnAddRoom.Name = "btnAddRoom";
            this.btnAddRoom.Size = new System.Drawing.Size(75, 23);
            this.btnAddRoom.TabIndex = 4;
            this.btnAddRoom.Text = "New Room";
            this.btnAddRoom.Click += new System.EventHandler(this.AddRoom);
            // 
            // gcRooms
            // 
            this.gcRooms.DataMember = "Rooms";
            this.gcRooms.EmbeddedNavigator.Name = "";
            this.gcRooms.Location = new System.Drawing.Point(0, 1);
            this.gcRooms.MainView = this.gvRooms;
            this.gcRooms.Name = "gcRooms";
            this.gcRooms.RepositoryItems.AddRange(new RepositoryItem[] {
            this.tbRoomLength});
            this.gcRooms.Size = new System.Drawing.Size(616, 274);
            this.gcRooms.TabIndex = 3;
            this.gcRooms.ViewCollection.AddRange(new BaseView[] {
            this.gvRooms,
            this.bandedGridView1});
            // 
            // gvRooms
            // 
            this.gvRooms.Bands.AddRange(new GridBand[] {
            this.gridBand4,
            this.gridBandCooling,
            this.gridBandHeating,
            this.gridBand7,
            this.gridBandDimensions});
            this.gvRooms.Columns.AddRange(new BandedGridColumn[] {
            this.colRoomName,
            this.colDBCool,
            this.colWBCool,
            this.colRHCool,
            this.colDBHeat,
            this.colReqdCooling,
            this.colReqdSensible,
            this.colReqdHeating,
            this.colLength,
            this.colWidth,
            this.colHeight});
            this.gvRooms.CustomizationFormBounds = new System.Drawing.Rectangle(618, 418, 217, 221);
            this.gvRooms.GridControl = this.gcRooms;
            this.gvRooms.Name = "gvRooms";
            this.gvRooms.OptionsCustomization.AllowGroup = false;
            this.gvRooms.OptionsView.ShowDetailButtons = false;
            this.gvRooms.OptionsView.ShowGroupPanel = false;
            this.gvRooms.HiddenEditor += new System.EventHandler(this.OnGridViewRoomsHiddenEditor);
            this.gvRooms.CellValueChanged += new CellValueChangedEventHandler(this.OnRoomsGridViewCellValueChanged);
            // 
            // gridBand4
            // 
            this.gridBand4.Columns.Add(this.colRoomName);
            this.gridBand4.MinWidth = 20;
            this.gridBand4.Name = "gridBand4";
            this.gridBand4.Width = 82;
            // 
            // colRoomName
            // 
            this.colRoomName.Caption = "Room";
            this.colRoomName.FieldName = "Room Name";
            this.colRoomName.Name = "colRoomName";
            this.colRoomName.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.colRoomName.OptionsFilter.AllowFilter = false;
            this.colRoomName.Visible = true;
            this.colRoomName.Width = 82;
            // 
            // gridBandCooling
            // 
            this.gridBandCooling.Caption = "Cooling";
            this.gridBandCooling.Columns.Add(this.colDBCool);
            this.gridBandCooling.Columns.Add(this.colWBCool);
            this.gridBandCooling.Columns.Add(this.colRHCool);
            this.gridBandCooling.MinWidth = 20;
            this.gridBandCooling.Name = "gridBandCooling";
            this.gridBandCooling.OptionsBand.AllowMove = false;
            this.gridBandCooling.OptionsBand.AllowPress = false;
            this.gridBandCooling.Width = 183;
            // 
            // colDBCool
            // 
            this.colDBCool.AppearanceCell.ForeColor = Color.Blue;
            this.colDBCool.AppearanceCell.Options.UseForeColor = true;
            this.colDBCool.Caption = "DB";
            this.colDBCool.DisplayFormat.FormatString = "0.0";
            this.colDBCool.DisplayFormat.FormatType = FormatType.Numeric;
            this.colDBCool.FieldName = CoolingDb;
            this.colDBCool.Name = "colDBCool";
            this.colDBCool.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.colDBCool.OptionsFilter.AllowFilter = false;
            this.colDBCool.Visible = true;
            this.colDBCool.Width = 60;
            // 
            // colWBCool
            // 
            this.colWBCool.AppearanceCell.ForeColor = Color.Blue;
            this.colWBCool.AppearanceCell.Options.UseForeColor = true;
            this.colWBCool.Caption = "WB";
            this.colWBCool.DisplayFormat.FormatString = "0.0";
            this.colWBCool.DisplayFormat.FormatType = FormatType.Numeric;
            this.colWBCool.FieldName = CoolingWb;
            this.colWBCool.Name = "colWBCool";
            this.colWBCool.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.colWBCool.OptionsFilter.AllowFilter = false;
            this.colWBCool.Visible = true;
            this.colWBCool.Width = 60;
            // 
            // colRHCool
            // 
            this.colRHCool.AppearanceCell.ForeColor = Color.Blue;
            this.colRHCool.AppearanceCell.Options.UseForeColor = true;
            this.colRHCool.Caption = "RH";
            this.colRHCool.DisplayFormat.FormatString = "0.0";
            this.colRHCool.DisplayFormat.FormatType = FormatType.Numeric;
            this.colRHCool.FieldName = CoolingRH;
            this.colRHCool.Name = "colRHCool";
            this.colRHCool.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.colRHCool.OptionsFilter.AllowFilter = false;
            this.colRHCool.Visible = true;
            this.colRHCool.Width = 63;
            // 
            // gridBandHeating
            // 
            this.gridBandHeating.Caption = "Heating";
            this.gridBandHeating.Columns.Add(this.colDBHeat);
            this.gridBandHeating.MinWidth = 20;
            this.gridBandHeating.Name = "gridBandHeating";
            this.gridBandHeating.OptionsBand.AllowMove = false;
            this.gridBandHeating.OptionsBand.AllowPress = false;
            this.gridBandHeating.Width = 62;
            // 
            // colDBHeat
            // 
            this.colDBHeat.AppearanceCell.ForeColor = Color.Red;
            this.colDBHeat.AppearanceCell.Options.UseForeColor = true;
            this.colDBHeat.Caption = "DB";
            this.colDBHeat.DisplayFormat.FormatString = "0.0";
            this.colDBHeat.DisplayFormat.FormatType = FormatType.Numeric;
            this.colDBHeat.FieldName = HeatingDb;
            this.colDBHeat.Name = "colDBHeat";
            this.colDBHeat.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.colDBHeat.OptionsFilter.AllowFilter = false;
            this.colDBHeat.Visible = true;
            this.colDBHeat.Width = 62;
            // 
            // gridBand7
            // 
            this.gridBand7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand7.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridBand7.Caption = "Requirements";
            this.gridBand7.Columns.Add(this.colReqdCooling);
            this.gridBand7.Columns.Add(this.colReqdSensible);
            this.gridBand7.Columns.Add(this.colReqdHeating);
            this.gridBand7.MinWidth = 20;
            this.gridBand7.Name = "gridBand7";
            this.gridBand7.Visible = false;
            this.gridBand7.Width = 75;
            // 
            // colReqdCooling
            // 
            this.colReqdCooling.Caption = "Cooling";
            this.colReqdCooling.DisplayFormat.FormatString = "0.0";
            this.colReqdCooling.DisplayFormat.FormatType = FormatType.Numeric;
            this.colReqdCooling.FieldName = "ReqdCooling";
            this.colReqdCooling.Name = "colReqdCooling";
            this.colReqdCooling.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.colReqdCooling.OptionsFilter.AllowFilter = false;
            // 
            // colReqdSensible
            // 
            this.colReqdSensible.Caption = "Sensible";
            this.colReqdSensible.DisplayFormat.FormatString = "0.0";
            this.colReqdSensible.DisplayFormat.FormatType = FormatType.Numeric;
            this.colReqdSensible.FieldName = "ReqdSensible";
            this.colReqdSensible.Name = "colReqdSensible";
            this.colReqdSensible.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.colReqdSensible.OptionsFilter.AllowFilter = false;
            // 
            // colReqdHeating
            // 
            this.colReqdHeating.Caption = "Heating";
            this.colReqdHeating.DisplayFormat.FormatString = "0.0";
            this.colReqdHeating.DisplayFormat.FormatType = FormatType.Numeric;
            this.colReqdHeating.FieldName = "ReqdHeating";
            this.colReqdHeating.Name = "colReqdHeating";
            this.colReqdHeating.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.colReqdHeating.OptionsFilter.AllowFilter = false;
            // 
            // gridBandDimensions
            // 
            this.gridBandDimensions.Caption = "Room Dimentions";
            this.gridBandDimensions.Columns.Add(this.colLength);
            this.gridBandDimensions.Columns.Add(this.colWidth);
            this.gridBandDimensions.Columns.Add(this.colHeight);
            this.gridBandDimensions.MinWidth = 20;
            this.gridBandDimensions.Name = "gridBandDimensions";
            this.gridBandDimensions.Width = 225;
            // 
            // colLength
            // 
            this.colLength.Caption = "L  (m)";
            this.colLength.ColumnEdit = this.tbRoomLength;
            this.colLength.FieldName = RoomLength;
            this.colLength.Name = "colLength";
            this.colLength.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.colLength.OptionsFilter.AllowFilter = false;
            this.colLength.Visible = true;
            // 
            // tbRoomLength
            // 
            this.tbRoomLength.AllowNullInput = DefaultBoolean.True;
            this.tbRoomLength.AutoHeight = false;
            this.tbRoomLength.EditFormat.FormatType = FormatType.Numeric;
            this.tbRoomLength.Name = "tbRoomLength";
            // 
            // colWidth
            // 
            this.colWidth.Caption = "W (m)";
            this.colWidth.FieldName = RoomWidth;
            this.colWidth.Name = "colWidth";
            this.colWidth.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.colWidth.OptionsFilter.AllowFilter = false;
            this.colWidth.Visible = true;
            // 
            // colHeight
            // 
            this.colHeight.Caption = "H (m)";
            this.colHeight.FieldName = RoomHeight;
            this.colHeight.Name = "colHeight";
            this.colHeight.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.colHeight.OptionsFilter.AllowFilter = false;
            this.colHeight.Visible = true;
            // 
            // bandedGridView1
            // 
            this.bandedGridView1.Bands.AddRange(new GridBand[] {
            this.gridBand3,
            this.gridBandCooling2,
            this.gridBandHeating2});
            this.bandedGridView1.Columns.AddRange(new BandedGridColumn[] {
            this.bandedGridColumn1,
            this.bandedGridColumn2,
            this.bandedGridColumn3,
            this.bandedGridColumn4,
            this.bandedGridColumn5});
            this.bandedGridView1.GridControl = this.gcRooms;
            this.bandedGridView1.Name = "bandedGridView1";
            // 
            // gridBand3
            // 
            this.gridBand3.Columns.Add(this.bandedGridColumn1);
            this.gridBand3.MinWidth = 20;
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.Width = 75;
            // 
            // bandedGridColumn1
            // 
            this.bandedGridColumn1.Caption = "Room Name";
            this.bandedGridColumn1.Name = "bandedGridColumn1";
            this.bandedGridColumn1.Visible = true;
            // 
            // gridBandCooling2
            // 
            this.gridBandCooling2.Caption = "Cooling";
            this.gridBandCooling2.Columns.Add(this.bandedGridColumn2);
            this.gridBandCooling2.Columns.Add(this.bandedGridColumn3);
            this.gridBandCooling2.Columns.Add(this.bandedGridColumn4);
            this.gridBandCooling2.MinWidth = 20;
            this.gridBandCooling2.Name = "gridBandCooling2";
            this.gridBandCooling2.Width = 225;
            // 
            // bandedGridColumn2
            // 
            this.bandedGridColumn2.Caption = "DB";
            this.bandedGridColumn2.Name = "bandedGridColumn2";
            this.bandedGridColumn2.Visible = true;
            // 
            // bandedGridColumn3
            // 
            this.bandedGridColumn3.Caption = "WB";
            this.bandedGridColumn3.Name = "bandedGridColumn3";
            this.bandedGridColumn3.Visible = true;
            // 
            // bandedGridColumn4
            // 
            this.bandedGridColumn4.Caption = "RH";
            this.bandedGridColumn4.Name = "bandedGridColumn4";
            this.bandedGridColumn4.Visible = true;
            // 
            // gridBandHeating2
            // 
            this.gridBandHeating2.Caption = "Heating";
            this.gridBandHeating2.Columns.Add(this.bandedGridColumn5);
            this.gridBandHeating2.MinWidth = 20;
            this.gridBandHeating2.Name = "gridBandHeating2";
            this.gridBandHeating2.Width = 75;
            // 
            // bandedGridColumn5
            // 
            this.bandedGridColumn5.Caption = "DB";
            this.bandedGridColumn5.Name = "bandedGridColumn5";
            this.bandedGridColumn5.Visible = true;
            // 
            // RoomControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnRemoveRoom);
            this.Controls.Add(this.btnAddRoom);
            this.Controls.Add(this.gcRooms);
            this.Name = "RoomControl";
            this.Size = new System.Drawing.Size(700, 275);
            this.Load += new EventHandler(this.OnRoomControlLoad);
            ((System.ComponentModel.ISupportInitialize)(this.gcRooms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRooms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRoomLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
