using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using System.Collections.Generic;
using Vrf.Report.Dto;

namespace Vrf.Report.Subreports
{
    public class SystemPowerWiringPage : DevExpress.XtraReports.UI.XtraReport, ISystemSubreport
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public SystemPowerWiringPage()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrPanel1 = new DevExpress.XtraReports.UI.XRPanel();
            this.SystemPowerWiring_Table_Header = new DevExpress.XtraReports.UI.XRTable();
            this.SystemPowerWiring_Table_Header_Row1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.SystemPowerWiring_Table_Header_Row1_Cel1 = new DevExpress.XtraReports.UI.XRTableCell();
            this._powerWiringSource = new System.Windows.Forms.BindingSource(this.components);
            this.SystemPowerWiring_Table_Parent = new DevExpress.XtraReports.UI.XRTable();
            this.SystemPowerWiring_Table_Parent_Row1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.SystemPowerWiring_Table_Parent_Cell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.SystemPowerWiring_Table_Child = new DevExpress.XtraReports.UI.XRTable();
            this.SystemPowerWiring_Table_Child_Row1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.SystemPowerWiring_Table_Child_Cell_Text_Connections = new DevExpress.XtraReports.UI.XRTableCell();
            this.SystemPowerWiring_Table_Child_Cell_Value_Connections = new DevExpress.XtraReports.UI.XRTableCell();
            this.SystemPowerWiring_Table_Child_Row2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.SystemPowerWiring_Table_Child_Cell_Text_Voltage = new DevExpress.XtraReports.UI.XRTableCell();
            this.SystemPowerWiring_Table_Child_Cell_Value_Voltage = new DevExpress.XtraReports.UI.XRTableCell();
            this.SystemPowerWiring_Table_Child_Row3 = new DevExpress.XtraReports.UI.XRTableRow();
            this.SystemPowerWiring_Table_Child_Cell_Text_RunningCurrent = new DevExpress.XtraReports.UI.XRTableCell();
            this.SystemPowerWiring_Table_Child_Cell_Value_RunningCurrent = new DevExpress.XtraReports.UI.XRTableCell();
            this.SystemPowerWiring_Table_Child_Row4 = new DevExpress.XtraReports.UI.XRTableRow();
            this.SystemPowerWiring_Table_Child_Cell_Text_InputPower = new DevExpress.XtraReports.UI.XRTableCell();
            this.SystemPowerWiring_Table_Child_Cell_Value_InputPower = new DevExpress.XtraReports.UI.XRTableCell();
            this.SystemPowerWiring_Table_Child_Row5 = new DevExpress.XtraReports.UI.XRTableRow();
            this.SystemPowerWiring_Table_Child_Cell_Text_FusedIsolator = new DevExpress.XtraReports.UI.XRTableCell();
            this.SystemPowerWiring_Table_Child_Cell_Value_FusedIsolator = new DevExpress.XtraReports.UI.XRTableCell();
            this.SystemPowerWiring_Table_Parent_Cell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.PictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this.SystemPowerWiring_Table_Header)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._powerWiringSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SystemPowerWiring_Table_Parent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SystemPowerWiring_Table_Child)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel1});
            this.Detail.Height = 151;
            this.Detail.MultiColumn.ColumnCount = 2;
            this.Detail.MultiColumn.ColumnSpacing = 27F;
            this.Detail.MultiColumn.ColumnWidth = 325F;
            this.Detail.MultiColumn.Direction = DevExpress.XtraReports.UI.ColumnDirection.AcrossThenDown;
            this.Detail.MultiColumn.Mode = DevExpress.XtraReports.UI.MultiColumnMode.UseColumnWidth;
            this.Detail.Name = "Detail";
            this.Detail.ParentStyleUsing.UseBorders = false;
            this.Detail.PrintOnEmptyDataSource = false;
            // 
            // xrPanel1
            // 
            this.xrPanel1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.SystemPowerWiring_Table_Header,
            this.SystemPowerWiring_Table_Parent});
            this.xrPanel1.Location = new System.Drawing.Point(0, 0);
            this.xrPanel1.Name = "xrPanel1";
            this.xrPanel1.ParentStyleUsing.UseBorders = false;
            this.xrPanel1.Size = new System.Drawing.Size(325, 127);
            // 
            // SystemPowerWiring_Table_Header
            // 
            this.SystemPowerWiring_Table_Header.Dock = DevExpress.XtraReports.UI.XRDockStyle.Top;
            this.SystemPowerWiring_Table_Header.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SystemPowerWiring_Table_Header.Location = new System.Drawing.Point(0, 0);
            this.SystemPowerWiring_Table_Header.Name = "SystemPowerWiring_Table_Header";
            this.SystemPowerWiring_Table_Header.ParentStyleUsing.UseBorders = false;
            this.SystemPowerWiring_Table_Header.ParentStyleUsing.UseFont = false;
            this.SystemPowerWiring_Table_Header.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.SystemPowerWiring_Table_Header_Row1});
            this.SystemPowerWiring_Table_Header.Size = new System.Drawing.Size(325, 25);
            // 
            // SystemPowerWiring_Table_Header_Row1
            // 
            this.SystemPowerWiring_Table_Header_Row1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.SystemPowerWiring_Table_Header_Row1_Cel1});
            this.SystemPowerWiring_Table_Header_Row1.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SystemPowerWiring_Table_Header_Row1.Name = "SystemPowerWiring_Table_Header_Row1";
            this.SystemPowerWiring_Table_Header_Row1.ParentStyleUsing.UseFont = false;
            this.SystemPowerWiring_Table_Header_Row1.Size = new System.Drawing.Size(325, 25);
            // 
            // SystemPowerWiring_Table_Header_Row1_Cel1
            // 
            this.SystemPowerWiring_Table_Header_Row1_Cel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(229)))), ((int)(((byte)(241)))));
            this.SystemPowerWiring_Table_Header_Row1_Cel1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.SystemPowerWiring_Table_Header_Row1_Cel1.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this._powerWiringSource, "PowerWirings.Model.Value", "")});
            this.SystemPowerWiring_Table_Header_Row1_Cel1.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.SystemPowerWiring_Table_Header_Row1_Cel1.Location = new System.Drawing.Point(0, 0);
            this.SystemPowerWiring_Table_Header_Row1_Cel1.Name = "SystemPowerWiring_Table_Header_Row1_Cel1";
            this.SystemPowerWiring_Table_Header_Row1_Cel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(7, 0, 0, 0, 100F);
            this.SystemPowerWiring_Table_Header_Row1_Cel1.ParentStyleUsing.UseBackColor = false;
            this.SystemPowerWiring_Table_Header_Row1_Cel1.ParentStyleUsing.UseBorders = false;
            this.SystemPowerWiring_Table_Header_Row1_Cel1.Size = new System.Drawing.Size(325, 25);
            this.SystemPowerWiring_Table_Header_Row1_Cel1.Text = "SystemPowerWiring_Table_Header_Row1_Cel1";
            this.SystemPowerWiring_Table_Header_Row1_Cel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // _powerWiringSource
            // 
            this._powerWiringSource.DataSource = typeof(Vrf.Report.Dto.ReportSystems);
            this._powerWiringSource.Position = 0;
            this._powerWiringSource.CurrentChanged += new System.EventHandler(this._powerWiringSource_CurrentChanged);
            // 
            // SystemPowerWiring_Table_Parent
            // 
            this.SystemPowerWiring_Table_Parent.BackColor = System.Drawing.Color.WhiteSmoke;
            this.SystemPowerWiring_Table_Parent.Dock = DevExpress.XtraReports.UI.XRDockStyle.Bottom;
            this.SystemPowerWiring_Table_Parent.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SystemPowerWiring_Table_Parent.Location = new System.Drawing.Point(0, 25);
            this.SystemPowerWiring_Table_Parent.Name = "SystemPowerWiring_Table_Parent";
            this.SystemPowerWiring_Table_Parent.ParentStyleUsing.UseBackColor = false;
            this.SystemPowerWiring_Table_Parent.ParentStyleUsing.UseBorders = false;
            this.SystemPowerWiring_Table_Parent.ParentStyleUsing.UseBorderWidth = false;
            this.SystemPowerWiring_Table_Parent.ParentStyleUsing.UseFont = false;
            this.SystemPowerWiring_Table_Parent.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.SystemPowerWiring_Table_Parent_Row1});
            this.SystemPowerWiring_Table_Parent.Size = new System.Drawing.Size(325, 100);
            // 
            // SystemPowerWiring_Table_Parent_Row1
            // 
            this.SystemPowerWiring_Table_Parent_Row1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.SystemPowerWiring_Table_Parent_Cell1,
            this.SystemPowerWiring_Table_Parent_Cell2});
            this.SystemPowerWiring_Table_Parent_Row1.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SystemPowerWiring_Table_Parent_Row1.Name = "SystemPowerWiring_Table_Parent_Row1";
            this.SystemPowerWiring_Table_Parent_Row1.ParentStyleUsing.UseFont = false;
            this.SystemPowerWiring_Table_Parent_Row1.Size = new System.Drawing.Size(325, 100);
            // 
            // SystemPowerWiring_Table_Parent_Cell1
            // 
            this.SystemPowerWiring_Table_Parent_Cell1.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.SystemPowerWiring_Table_Parent_Cell1.CanGrow = false;
            this.SystemPowerWiring_Table_Parent_Cell1.CanShrink = true;
            this.SystemPowerWiring_Table_Parent_Cell1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.SystemPowerWiring_Table_Child});
            this.SystemPowerWiring_Table_Parent_Cell1.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SystemPowerWiring_Table_Parent_Cell1.KeepTogether = true;
            this.SystemPowerWiring_Table_Parent_Cell1.Location = new System.Drawing.Point(0, 0);
            this.SystemPowerWiring_Table_Parent_Cell1.Multiline = true;
            this.SystemPowerWiring_Table_Parent_Cell1.Name = "SystemPowerWiring_Table_Parent_Cell1";
            this.SystemPowerWiring_Table_Parent_Cell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.SystemPowerWiring_Table_Parent_Cell1.ParentStyleUsing.UseBorders = false;
            this.SystemPowerWiring_Table_Parent_Cell1.ParentStyleUsing.UseBorderWidth = false;
            this.SystemPowerWiring_Table_Parent_Cell1.ParentStyleUsing.UseFont = false;
            this.SystemPowerWiring_Table_Parent_Cell1.Size = new System.Drawing.Size(235, 100);
            // 
            // SystemPowerWiring_Table_Child
            // 
            this.SystemPowerWiring_Table_Child.BackColor = System.Drawing.Color.WhiteSmoke;
            this.SystemPowerWiring_Table_Child.Dock = DevExpress.XtraReports.UI.XRDockStyle.Fill;
            this.SystemPowerWiring_Table_Child.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SystemPowerWiring_Table_Child.Location = new System.Drawing.Point(0, 0);
            this.SystemPowerWiring_Table_Child.Name = "SystemPowerWiring_Table_Child";
            this.SystemPowerWiring_Table_Child.ParentStyleUsing.UseBorders = false;
            this.SystemPowerWiring_Table_Child.ParentStyleUsing.UseBorderWidth = false;
            this.SystemPowerWiring_Table_Child.ParentStyleUsing.UseFont = false;
            this.SystemPowerWiring_Table_Child.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.SystemPowerWiring_Table_Child_Row1,
            this.SystemPowerWiring_Table_Child_Row2,
            this.SystemPowerWiring_Table_Child_Row3,
            this.SystemPowerWiring_Table_Child_Row4,
            this.SystemPowerWiring_Table_Child_Row5});
            this.SystemPowerWiring_Table_Child.Size = new System.Drawing.Size(235, 100);
            // 
            // SystemPowerWiring_Table_Child_Row1
            // 
            this.SystemPowerWiring_Table_Child_Row1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.SystemPowerWiring_Table_Child_Cell_Text_Connections,
            this.SystemPowerWiring_Table_Child_Cell_Value_Connections});
            this.SystemPowerWiring_Table_Child_Row1.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SystemPowerWiring_Table_Child_Row1.Name = "SystemPowerWiring_Table_Child_Row1";
            this.SystemPowerWiring_Table_Child_Row1.ParentStyleUsing.UseFont = false;
            this.SystemPowerWiring_Table_Child_Row1.Size = new System.Drawing.Size(235, 20);
            // 
            // SystemPowerWiring_Table_Child_Cell_Text_Connections
            // 
            this.SystemPowerWiring_Table_Child_Cell_Text_Connections.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.SystemPowerWiring_Table_Child_Cell_Text_Connections.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this._powerWiringSource, "PowerWirings.Connections.Name", "{0}:")});
            this.SystemPowerWiring_Table_Child_Cell_Text_Connections.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.SystemPowerWiring_Table_Child_Cell_Text_Connections.ForeColor = System.Drawing.Color.Black;
            this.SystemPowerWiring_Table_Child_Cell_Text_Connections.Location = new System.Drawing.Point(0, 0);
            this.SystemPowerWiring_Table_Child_Cell_Text_Connections.Multiline = true;
            this.SystemPowerWiring_Table_Child_Cell_Text_Connections.Name = "SystemPowerWiring_Table_Child_Cell_Text_Connections";
            this.SystemPowerWiring_Table_Child_Cell_Text_Connections.Padding = new DevExpress.XtraPrinting.PaddingInfo(7, 0, 3, 0, 100F);
            this.SystemPowerWiring_Table_Child_Cell_Text_Connections.ParentStyleUsing.UseBorders = false;
            this.SystemPowerWiring_Table_Child_Cell_Text_Connections.ParentStyleUsing.UseBorderWidth = false;
            this.SystemPowerWiring_Table_Child_Cell_Text_Connections.Size = new System.Drawing.Size(115, 20);
            this.SystemPowerWiring_Table_Child_Cell_Text_Connections.Text = "SystemPowerWiring_Table_Child_Cell_Text_Connections";
            // 
            // SystemPowerWiring_Table_Child_Cell_Value_Connections
            // 
            this.SystemPowerWiring_Table_Child_Cell_Value_Connections.CanGrow = false;
            this.SystemPowerWiring_Table_Child_Cell_Value_Connections.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this._powerWiringSource, "PowerWirings.Connections.Value", "")});
            this.SystemPowerWiring_Table_Child_Cell_Value_Connections.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.SystemPowerWiring_Table_Child_Cell_Value_Connections.Location = new System.Drawing.Point(115, 0);
            this.SystemPowerWiring_Table_Child_Cell_Value_Connections.Multiline = true;
            this.SystemPowerWiring_Table_Child_Cell_Value_Connections.Name = "SystemPowerWiring_Table_Child_Cell_Value_Connections";
            this.SystemPowerWiring_Table_Child_Cell_Value_Connections.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 2, 100F);
            this.SystemPowerWiring_Table_Child_Cell_Value_Connections.ParentStyleUsing.UseBorders = false;
            this.SystemPowerWiring_Table_Child_Cell_Value_Connections.ParentStyleUsing.UseBorderWidth = false;
            this.SystemPowerWiring_Table_Child_Cell_Value_Connections.Size = new System.Drawing.Size(120, 20);
            this.SystemPowerWiring_Table_Child_Cell_Value_Connections.Text = "SystemPowerWiring_Table_Child_Cell_Value_Connections";
            this.SystemPowerWiring_Table_Child_Cell_Value_Connections.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // SystemPowerWiring_Table_Child_Row2
            // 
            this.SystemPowerWiring_Table_Child_Row2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.SystemPowerWiring_Table_Child_Cell_Text_Voltage,
            this.SystemPowerWiring_Table_Child_Cell_Value_Voltage});
            this.SystemPowerWiring_Table_Child_Row2.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SystemPowerWiring_Table_Child_Row2.Name = "SystemPowerWiring_Table_Child_Row2";
            this.SystemPowerWiring_Table_Child_Row2.ParentStyleUsing.UseFont = false;
            this.SystemPowerWiring_Table_Child_Row2.Size = new System.Drawing.Size(235, 20);
            // 
            // SystemPowerWiring_Table_Child_Cell_Text_Voltage
            // 
            this.SystemPowerWiring_Table_Child_Cell_Text_Voltage.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.SystemPowerWiring_Table_Child_Cell_Text_Voltage.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this._powerWiringSource, "PowerWirings.Voltage.Name", "{0}:")});
            this.SystemPowerWiring_Table_Child_Cell_Text_Voltage.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.SystemPowerWiring_Table_Child_Cell_Text_Voltage.ForeColor = System.Drawing.Color.Black;
            this.SystemPowerWiring_Table_Child_Cell_Text_Voltage.Location = new System.Drawing.Point(0, 0);
            this.SystemPowerWiring_Table_Child_Cell_Text_Voltage.Multiline = true;
            this.SystemPowerWiring_Table_Child_Cell_Text_Voltage.Name = "SystemPowerWiring_Table_Child_Cell_Text_Voltage";
            this.SystemPowerWiring_Table_Child_Cell_Text_Voltage.Padding = new DevExpress.XtraPrinting.PaddingInfo(7, 0, 3, 0, 100F);
            this.SystemPowerWiring_Table_Child_Cell_Text_Voltage.ParentStyleUsing.UseBorders = false;
            this.SystemPowerWiring_Table_Child_Cell_Text_Voltage.Size = new System.Drawing.Size(115, 20);
            this.SystemPowerWiring_Table_Child_Cell_Text_Voltage.Text = "SystemPowerWiring_Table_Child_Cell_Text_Voltage";
            // 
            // SystemPowerWiring_Table_Child_Cell_Value_Voltage
            // 
            this.SystemPowerWiring_Table_Child_Cell_Value_Voltage.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this._powerWiringSource, "PowerWirings.Voltage.Value", "")});
            this.SystemPowerWiring_Table_Child_Cell_Value_Voltage.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.SystemPowerWiring_Table_Child_Cell_Value_Voltage.Location = new System.Drawing.Point(115, 0);
            this.SystemPowerWiring_Table_Child_Cell_Value_Voltage.Name = "SystemPowerWiring_Table_Child_Cell_Value_Voltage";
            this.SystemPowerWiring_Table_Child_Cell_Value_Voltage.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 2, 100F);
            this.SystemPowerWiring_Table_Child_Cell_Value_Voltage.Size = new System.Drawing.Size(120, 20);
            this.SystemPowerWiring_Table_Child_Cell_Value_Voltage.Text = "SystemPowerWiring_Table_Child_Cell_Value_Voltage";
            this.SystemPowerWiring_Table_Child_Cell_Value_Voltage.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // SystemPowerWiring_Table_Child_Row3
            // 
            this.SystemPowerWiring_Table_Child_Row3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.SystemPowerWiring_Table_Child_Cell_Text_RunningCurrent,
            this.SystemPowerWiring_Table_Child_Cell_Value_RunningCurrent});
            this.SystemPowerWiring_Table_Child_Row3.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SystemPowerWiring_Table_Child_Row3.Name = "SystemPowerWiring_Table_Child_Row3";
            this.SystemPowerWiring_Table_Child_Row3.ParentStyleUsing.UseFont = false;
            this.SystemPowerWiring_Table_Child_Row3.Size = new System.Drawing.Size(235, 20);
            // 
            // SystemPowerWiring_Table_Child_Cell_Text_RunningCurrent
            // 
            this.SystemPowerWiring_Table_Child_Cell_Text_RunningCurrent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.SystemPowerWiring_Table_Child_Cell_Text_RunningCurrent.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.SystemPowerWiring_Table_Child_Cell_Text_RunningCurrent.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this._powerWiringSource, "PowerWirings.RunningCurrent.Name", "{0}:")});
            this.SystemPowerWiring_Table_Child_Cell_Text_RunningCurrent.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.SystemPowerWiring_Table_Child_Cell_Text_RunningCurrent.ForeColor = System.Drawing.Color.Black;
            this.SystemPowerWiring_Table_Child_Cell_Text_RunningCurrent.Location = new System.Drawing.Point(0, 0);
            this.SystemPowerWiring_Table_Child_Cell_Text_RunningCurrent.Multiline = true;
            this.SystemPowerWiring_Table_Child_Cell_Text_RunningCurrent.Name = "SystemPowerWiring_Table_Child_Cell_Text_RunningCurrent";
            this.SystemPowerWiring_Table_Child_Cell_Text_RunningCurrent.Padding = new DevExpress.XtraPrinting.PaddingInfo(7, 0, 3, 0, 100F);
            this.SystemPowerWiring_Table_Child_Cell_Text_RunningCurrent.ParentStyleUsing.UseBorders = false;
            this.SystemPowerWiring_Table_Child_Cell_Text_RunningCurrent.Size = new System.Drawing.Size(115, 20);
            this.SystemPowerWiring_Table_Child_Cell_Text_RunningCurrent.Text = "SystemPowerWiring_Table_Child_Cell_Text_RunningCurrent";
            // 
            // SystemPowerWiring_Table_Child_Cell_Value_RunningCurrent
            // 
            this.SystemPowerWiring_Table_Child_Cell_Value_RunningCurrent.BackColor = System.Drawing.Color.White;
            this.SystemPowerWiring_Table_Child_Cell_Value_RunningCurrent.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this._powerWiringSource, "PowerWirings.RunningCurrent.Value", "")});
            this.SystemPowerWiring_Table_Child_Cell_Value_RunningCurrent.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.SystemPowerWiring_Table_Child_Cell_Value_RunningCurrent.Location = new System.Drawing.Point(115, 0);
            this.SystemPowerWiring_Table_Child_Cell_Value_RunningCurrent.Name = "SystemPowerWiring_Table_Child_Cell_Value_RunningCurrent";
            this.SystemPowerWiring_Table_Child_Cell_Value_RunningCurrent.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 2, 100F);
            this.SystemPowerWiring_Table_Child_Cell_Value_RunningCurrent.Size = new System.Drawing.Size(120, 20);
            this.SystemPowerWiring_Table_Child_Cell_Value_RunningCurrent.Text = "SystemPowerWiring_Table_Child_Cell_Value_RunningCurrent";
            this.SystemPowerWiring_Table_Child_Cell_Value_RunningCurrent.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // SystemPowerWiring_Table_Child_Row4
            // 
            this.SystemPowerWiring_Table_Child_Row4.BorderWidth = 0;
            this.SystemPowerWiring_Table_Child_Row4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.SystemPowerWiring_Table_Child_Cell_Text_InputPower,
            this.SystemPowerWiring_Table_Child_Cell_Value_InputPower});
            this.SystemPowerWiring_Table_Child_Row4.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SystemPowerWiring_Table_Child_Row4.Name = "SystemPowerWiring_Table_Child_Row4";
            this.SystemPowerWiring_Table_Child_Row4.ParentStyleUsing.UseBorderWidth = false;
            this.SystemPowerWiring_Table_Child_Row4.ParentStyleUsing.UseFont = false;
            this.SystemPowerWiring_Table_Child_Row4.Size = new System.Drawing.Size(235, 20);
            // 
            // SystemPowerWiring_Table_Child_Cell_Text_InputPower
            // 
            this.SystemPowerWiring_Table_Child_Cell_Text_InputPower.BackColor = System.Drawing.Color.Lime;
            this.SystemPowerWiring_Table_Child_Cell_Text_InputPower.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.SystemPowerWiring_Table_Child_Cell_Text_InputPower.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this._powerWiringSource, "PowerWirings.InputPower.Name", "{0}:")});
            this.SystemPowerWiring_Table_Child_Cell_Text_InputPower.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.SystemPowerWiring_Table_Child_Cell_Text_InputPower.ForeColor = System.Drawing.Color.Black;
            this.SystemPowerWiring_Table_Child_Cell_Text_InputPower.Location = new System.Drawing.Point(0, 0);
            this.SystemPowerWiring_Table_Child_Cell_Text_InputPower.Multiline = true;
            this.SystemPowerWiring_Table_Child_Cell_Text_InputPower.Name = "SystemPowerWiring_Table_Child_Cell_Text_InputPower";
            this.SystemPowerWiring_Table_Child_Cell_Text_InputPower.Padding = new DevExpress.XtraPrinting.PaddingInfo(7, 0, 3, 0, 100F);
            this.SystemPowerWiring_Table_Child_Cell_Text_InputPower.ParentStyleUsing.UseBorders = false;
            this.SystemPowerWiring_Table_Child_Cell_Text_InputPower.ParentStyleUsing.UseBorderWidth = false;
            this.SystemPowerWiring_Table_Child_Cell_Text_InputPower.Size = new System.Drawing.Size(115, 20);
            this.SystemPowerWiring_Table_Child_Cell_Text_InputPower.Text = "SystemPowerWiring_Table_Child_Cell_Text_InputPower";
            // 
            // SystemPowerWiring_Table_Child_Cell_Value_InputPower
            // 
            this.SystemPowerWiring_Table_Child_Cell_Value_InputPower.BackColor = System.Drawing.Color.Red;
            this.SystemPowerWiring_Table_Child_Cell_Value_InputPower.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this._powerWiringSource, "PowerWirings.InputPower.Value", "")});
            this.SystemPowerWiring_Table_Child_Cell_Value_InputPower.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.SystemPowerWiring_Table_Child_Cell_Value_InputPower.Location = new System.Drawing.Point(115, 0);
            this.SystemPowerWiring_Table_Child_Cell_Value_InputPower.Multiline = true;
            this.SystemPowerWiring_Table_Child_Cell_Value_InputPower.Name = "SystemPowerWiring_Table_Child_Cell_Value_InputPower";
            this.SystemPowerWiring_Table_Child_Cell_Value_InputPower.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 2, 100F);
            this.SystemPowerWiring_Table_Child_Cell_Value_InputPower.Size = new System.Drawing.Size(120, 20);
            this.SystemPowerWiring_Table_Child_Cell_Value_InputPower.Text = "SystemPowerWiring_Table_Child_Cell_Value_InputPower";
            this.SystemPowerWiring_Table_Child_Cell_Value_InputPower.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // SystemPowerWiring_Table_Child_Row5
            // 
            this.SystemPowerWiring_Table_Child_Row5.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.SystemPowerWiring_Table_Child_Cell_Text_FusedIsolator,
            this.SystemPowerWiring_Table_Child_Cell_Value_FusedIsolator});
            this.SystemPowerWiring_Table_Child_Row5.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SystemPowerWiring_Table_Child_Row5.Name = "SystemPowerWiring_Table_Child_Row5";
            this.SystemPowerWiring_Table_Child_Row5.ParentStyleUsing.UseFont = false;
            this.SystemPowerWiring_Table_Child_Row5.Size = new System.Drawing.Size(235, 20);
            // 
            // SystemPowerWiring_Table_Child_Cell_Text_FusedIsolator
            // 
            this.SystemPowerWiring_Table_Child_Cell_Text_FusedIsolator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.SystemPowerWiring_Table_Child_Cell_Text_FusedIsolator.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.SystemPowerWiring_Table_Child_Cell_Text_FusedIsolator.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this._powerWiringSource, "PowerWirings.Fuse.Name", "{0}:")});
            this.SystemPowerWiring_Table_Child_Cell_Text_FusedIsolator.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.SystemPowerWiring_Table_Child_Cell_Text_FusedIsolator.ForeColor = System.Drawing.Color.Black;
            this.SystemPowerWiring_Table_Child_Cell_Text_FusedIsolator.Location = new System.Drawing.Point(0, 0);
            this.SystemPowerWiring_Table_Child_Cell_Text_FusedIsolator.Multiline = true;
            this.SystemPowerWiring_Table_Child_Cell_Text_FusedIsolator.Name = "SystemPowerWiring_Table_Child_Cell_Text_FusedIsolator";
            this.SystemPowerWiring_Table_Child_Cell_Text_FusedIsolator.Padding = new DevExpress.XtraPrinting.PaddingInfo(7, 0, 3, 0, 100F);
            this.SystemPowerWiring_Table_Child_Cell_Text_FusedIsolator.ParentStyleUsing.UseBorders = false;
            this.SystemPowerWiring_Table_Child_Cell_Text_FusedIsolator.Size = new System.Drawing.Size(115, 20);
            this.SystemPowerWiring_Table_Child_Cell_Text_FusedIsolator.Text = "SystemPowerWiring_Table_Child_Cell_Text_FusedIsolator";
            // 
            // SystemPowerWiring_Table_Child_Cell_Value_FusedIsolator
            // 
            this.SystemPowerWiring_Table_Child_Cell_Value_FusedIsolator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.SystemPowerWiring_Table_Child_Cell_Value_FusedIsolator.BorderColor = System.Drawing.Color.Black;
            this.SystemPowerWiring_Table_Child_Cell_Value_FusedIsolator.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.SystemPowerWiring_Table_Child_Cell_Value_FusedIsolator.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this._powerWiringSource, "PowerWirings.Fuse.Value", "")});
            this.SystemPowerWiring_Table_Child_Cell_Value_FusedIsolator.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.SystemPowerWiring_Table_Child_Cell_Value_FusedIsolator.Location = new System.Drawing.Point(115, 0);
            this.SystemPowerWiring_Table_Child_Cell_Value_FusedIsolator.Multiline = true;
            this.SystemPowerWiring_Table_Child_Cell_Value_FusedIsolator.Name = "SystemPowerWiring_Table_Child_Cell_Value_FusedIsolator";
            this.SystemPowerWiring_Table_Child_Cell_Value_FusedIsolator.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 2, 100F);
            this.SystemPowerWiring_Table_Child_Cell_Value_FusedIsolator.ParentStyleUsing.UseBorders = false;
            this.SystemPowerWiring_Table_Child_Cell_Value_FusedIsolator.Size = new System.Drawing.Size(120, 20);
            this.SystemPowerWiring_Table_Child_Cell_Value_FusedIsolator.Text = "SystemPowerWiring_Table_Child_Cell_Value_FusedIsolator";
            this.SystemPowerWiring_Table_Child_Cell_Value_FusedIsolator.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // SystemPowerWiring_Table_Parent_Cell2
            // 
            this.SystemPowerWiring_Table_Parent_Cell2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.SystemPowerWiring_Table_Parent_Cell2.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.SystemPowerWiring_Table_Parent_Cell2.CanGrow = false;
            this.SystemPowerWiring_Table_Parent_Cell2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.PictureBox1});
            this.SystemPowerWiring_Table_Parent_Cell2.Location = new System.Drawing.Point(235, 0);
            this.SystemPowerWiring_Table_Parent_Cell2.Name = "SystemPowerWiring_Table_Parent_Cell2";
            this.SystemPowerWiring_Table_Parent_Cell2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.SystemPowerWiring_Table_Parent_Cell2.ParentStyleUsing.UseBackColor = false;
            this.SystemPowerWiring_Table_Parent_Cell2.ParentStyleUsing.UseBorders = false;
            this.SystemPowerWiring_Table_Parent_Cell2.ParentStyleUsing.UseBorderWidth = false;
            this.SystemPowerWiring_Table_Parent_Cell2.Size = new System.Drawing.Size(90, 100);
            // 
            // PictureBox1
            // 
            this.PictureBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.PictureBox1.BorderWidth = 0;
            this.PictureBox1.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Image", this._powerWiringSource, "PowerWirings.Picture", "")});
            this.PictureBox1.Location = new System.Drawing.Point(0, 0);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 4, 2, 2, 100F);
            this.PictureBox1.ParentStyleUsing.UseBackColor = false;
            this.PictureBox1.ParentStyleUsing.UseBorders = false;
            this.PictureBox1.ParentStyleUsing.UseBorderWidth = false;
            this.PictureBox1.Size = new System.Drawing.Size(90, 100);
            this.PictureBox1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // PageFooter
            // 
            this.PageFooter.Height = 0;
            this.PageFooter.Name = "PageFooter";
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel9});
            this.ReportHeader.Height = 36;
            this.ReportHeader.Name = "ReportHeader";
            this.ReportHeader.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
            // 
            // xrLabel9
            // 
            this.xrLabel9.BackColor = System.Drawing.Color.White;
            this.xrLabel9.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this._powerWiringSource, "Label_PowerWiring", ""),
            new DevExpress.XtraReports.UI.XRBinding("Tag", this._powerWiringSource, "Id", "")});
            this.xrLabel9.Font = new System.Drawing.Font("Tahoma", 12.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(129)))), ((int)(((byte)(189)))));
            this.xrLabel9.Location = new System.Drawing.Point(17, 2);
            this.xrLabel9.Name = "xrLabel9";
            this.xrLabel9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel9.ParentStyleUsing.UseBackColor = false;
            this.xrLabel9.ParentStyleUsing.UseFont = false;
            this.xrLabel9.ParentStyleUsing.UseForeColor = false;
            this.xrLabel9.Size = new System.Drawing.Size(433, 25);
            this.xrLabel9.Text = "xrLabel9";
            this.xrLabel9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabel9.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrLabel9_PrintOnPage);
            // 
            // SystemPowerWiringPage
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.PageFooter,
            this.ReportHeader});
            this.DataMember = "PowerWirings";
            this.DataSource = this._powerWiringSource;
            this.Margins = new System.Drawing.Printing.Margins(100, 69, 100, 100);
            ((System.ComponentModel.ISupportInitialize)(this.SystemPowerWiring_Table_Header)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._powerWiringSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SystemPowerWiring_Table_Parent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SystemPowerWiring_Table_Child)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        public ReportRequests Requests { get; set; }
        private XRTable SystemPowerWiring_Table_Child;
        private XRTableRow SystemPowerWiring_Table_Child_Row1;
        private XRTableRow SystemPowerWiring_Table_Child_Row3;
        private XRTableRow SystemPowerWiring_Table_Child_Row5;
        private XRTableCell SystemPowerWiring_Table_Child_Cell_Text_FusedIsolator;
        private XRTable SystemPowerWiring_Table_Header;
        private XRTableRow SystemPowerWiring_Table_Header_Row1;
        private XRTableCell SystemPowerWiring_Table_Header_Row1_Cel1;
        private XRTableRow SystemPowerWiring_Table_Child_Row2;
        private XRTableCell SystemPowerWiring_Table_Child_Cell_Text_Voltage;
        private XRTableRow SystemPowerWiring_Table_Child_Row4;
        private XRTableCell SystemPowerWiring_Table_Child_Cell_Text_InputPower;
        private XRTableCell SystemPowerWiring_Table_Child_Cell_Text_Connections;
        private XRTableCell SystemPowerWiring_Table_Child_Cell_Text_RunningCurrent;
        private XRPictureBox PictureBox1;
        private XRTableCell SystemPowerWiring_Table_Child_Cell_Value_Connections;
        private XRTableCell SystemPowerWiring_Table_Child_Cell_Value_Voltage;
        private XRTableCell SystemPowerWiring_Table_Child_Cell_Value_RunningCurrent;
        private XRTableCell SystemPowerWiring_Table_Child_Cell_Value_InputPower;
        private XRTableCell SystemPowerWiring_Table_Child_Cell_Value_FusedIsolator;
        private XRTable SystemPowerWiring_Table_Parent;
        private XRTableRow SystemPowerWiring_Table_Parent_Row1;
        private XRTableCell SystemPowerWiring_Table_Parent_Cell2;
        private XRPanel xrPanel1;
        private BindingSource _powerWiringSource;

        #region Headers
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private XRLabel xrLabel9;
        #endregion

        private XRTableCell SystemPowerWiring_Table_Parent_Cell1;

        #region void _powerWiringSource_CurrentChanged
        private void _powerWiringSource_CurrentChanged(object sender, System.EventArgs e)
        {

        }
        #endregion

        private void xrLabel9_PrintOnPage(object sender, DevExpress.XtraReports.UI.PrintOnPageEventArgs e)
        {
            ContentHelper.FillPageNumber(sender, this.Requests, e.PageIndex, Internals.VrfLocalization.SystemPowerWiring);
        }
    }
}
