/*
 * Lays out a DevExpress report whose Detail band prints one table row per item of the Indoors
 * member of a ReportSystems binding source, showing an image, the model, corrected cooling and
 * heating totals, control-system values and accessory values. The page-header caption cells bind
 * to Name and Label fields of the same source instead of fixed text. Alternating even and odd
 * styles shade the detail rows, and the Detail band is not printed when the source is empty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraReports.UI;
using Vrf.Report.Dto;

namespace Vrf.Report.Subreports
{
  public class _indorPageReport : XtraReport
  {
    #region Auto generate

    private IContainer components = null;
    private DetailBand Detail;
    private PageHeaderBand PageHeader;
    private PageFooterBand PageFooter;

    public _indorPageReport()
    {
      InitializeComponent();
    }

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

    #endregion

    #region Designer generated code

    /// <summary>
    /// Header and detail cells share column edges, and both rows sum to 675. For example, the
    /// nested caption row starts at 280, then 332, 382 and 430, the same x positions as the Rc,
    /// T10, Rs and Ia detail cells. This fits the printable width of 827 - 100 - 50 = 677.
    /// </summary>
    void InitializeComponent()
    {
      components = new Container();
      Detail = new DetailBand();
      Selection_Table8 = new XRTable();
      Selection_Table8_Row1 = new XRTableRow();
      Selection_Table8_Cell1_Value_PictureType = new XRTableCell();
      Selection_Table8_PictureBox1 = new XRPictureBox();
      _systemIndoorsSource = new System.Windows.Forms.BindingSource(components);
      Selection_Table8_Cell2_Value_Model = new XRTableCell();
      Selection_Table8_Cell3_Value_Cooling = new XRTableCell();
      Selection_Table8_Cell4_Heading = new XRTableCell();
      Selection_Table8_Cell5_Value_RC = new XRTableCell();
      Selection_Table8_Cell7_Value_T10 = new XRTableCell();
      Selection_Table8_Cell8_RS = new XRTableCell();
      xrTableCell8 = new XRTableCell();
      Selection_Table8_Cell9_Value_Panel = new XRTableCell();
      Selection_Table8_Cell10_Value_OfCoil = new XRTableCell();
      Selection_Table8_Cell11_Value_External = new XRTableCell();
      PageHeader = new PageHeaderBand();
      xrTable1 = new XRTable();
      xrTableRow1 = new XRTableRow();
      xrTableCell1 = new XRTableCell();
      xrTableCell2 = new XRTableCell();
      xrTableCell4 = new XRTableCell();
      xrTableCell5 = new XRTableCell();
      xrTableCell3 = new XRTableCell();
      xrTable2 = new XRTable();
      xrTableRow2 = new XRTableRow();
      xrTableCell6 = new XRTableCell();
      xrTableCell7 = new XRTableCell();
      xrTableRow3 = new XRTableRow();
      xrTableCell15 = new XRTableCell();
      xrTableCell11 = new XRTableCell();
      xrTableCell14 = new XRTableCell();
      xrTableCell12 = new XRTableCell();
      xrTableCell10 = new XRTableCell();
      xrTableCell16 = new XRTableCell();
      xrTableCell13 = new XRTableCell();
      PageFooter = new PageFooterBand();
      EventStyle = new XRControlStyle();
      OddStyle = new XRControlStyle();
      EventStyle1 = new XRControlStyle();
      OddStyle1 = new XRControlStyle();
      ((System.ComponentModel.ISupportInitialize)(Selection_Table8)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(_systemIndoorsSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(xrTable1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(xrTable2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
      // 
      // Detail
      // 
      Detail.Controls.AddRange(new XRControl[] { Selection_Table8 });
      Detail.Font = new Font("Tahoma", 6F);
      Detail.Height = 60;
      Detail.Name = "Detail";
      Detail.ParentStyleUsing.UseBorders = false;
      Detail.ParentStyleUsing.UseBorderWidth = false;
      Detail.ParentStyleUsing.UseFont = false;
      Detail.PrintOnEmptyDataSource = false;
      // 
      // Selection_Table8
      // 
      Selection_Table8.EvenStyleName = "EventStyle";
      Selection_Table8.Font = new Font("Tahoma", 6F);
      Selection_Table8.Location = new Point(0, 0);
      Selection_Table8.Name = "Selection_Table8";
      Selection_Table8.OddStyleName = "OddStyle";
      Selection_Table8.ParentStyleUsing.UseBorders = false;
      Selection_Table8.ParentStyleUsing.UseBorderWidth = false;
      Selection_Table8.ParentStyleUsing.UseFont = false;
      Selection_Table8.Rows.AddRange(new XRTableRow[] { Selection_Table8_Row1 });
      Selection_Table8.Size = new Size(675, 60);
      // 
      // Selection_Table8_Row1
      // 
      Selection_Table8_Row1.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
      Selection_Table8_Row1.Cells.AddRange(new XRTableCell[] { Selection_Table8_Cell1_Value_PictureType, Selection_Table8_Cell2_Value_Model, Selection_Table8_Cell3_Value_Cooling, Selection_Table8_Cell4_Heading, Selection_Table8_Cell5_Value_RC, Selection_Table8_Cell7_Value_T10, Selection_Table8_Cell8_RS, xrTableCell8, Selection_Table8_Cell9_Value_Panel, Selection_Table8_Cell10_Value_OfCoil, Selection_Table8_Cell11_Value_External });
      Selection_Table8_Row1.Font = new Font("Tahoma", 6F);
      Selection_Table8_Row1.Name = "Selection_Table8_Row1";
      Selection_Table8_Row1.ParentStyleUsing.UseBorders = false;
      Selection_Table8_Row1.ParentStyleUsing.UseFont = false;
      Selection_Table8_Row1.Size = new Size(675, 60);
      // 
      // Selection_Table8_Cell1_Value_PictureType
      // 
      Selection_Table8_Cell1_Value_PictureType.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
      Selection_Table8_Cell1_Value_PictureType.Controls.AddRange(new XRControl[] { Selection_Table8_PictureBox1 });
      Selection_Table8_Cell1_Value_PictureType.EvenStyleName = "EventStyle1";
      Selection_Table8_Cell1_Value_PictureType.Font = new Font("Tahoma", 8.5F, ((FontStyle)(FontStyle.Regular)), GraphicsUnit.Point, ((Byte)(204)));
      Selection_Table8_Cell1_Value_PictureType.Location = new Point(0, 0);
      Selection_Table8_Cell1_Value_PictureType.Name = "Selection_Table8_Cell1_Value_PictureType";
      Selection_Table8_Cell1_Value_PictureType.OddStyleName = "OddStyle1";
      Selection_Table8_Cell1_Value_PictureType.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
      Selection_Table8_Cell1_Value_PictureType.ParentStyleUsing.UseBorders = false;
      Selection_Table8_Cell1_Value_PictureType.Size = new Size(83, 60);
      Selection_Table8_Cell1_Value_PictureType.Text = "Selection_Table8_Cell1_Value_PictureType";
      // 
      // Selection_Table8_PictureBox1
      // 
      Selection_Table8_PictureBox1.BorderWidth = 0;
      Selection_Table8_PictureBox1.DataBindings.AddRange(new XRBinding[] { new XRBinding("Image", _systemIndoorsSource, "Indoors.Picture", "") });
      Selection_Table8_PictureBox1.Location = new Point(0, 0);
      Selection_Table8_PictureBox1.Name = "Selection_Table8_PictureBox1";
      Selection_Table8_PictureBox1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
      Selection_Table8_PictureBox1.ParentStyleUsing.UseBorderWidth = false;
      Selection_Table8_PictureBox1.Size = new Size(83, 60);
      Selection_Table8_PictureBox1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
      // 
      // _systemIndoorsSource
      // 
      _systemIndoorsSource.DataSource = typeof(ReportSystems);
      _systemIndoorsSource.Position = 0;
      // 
      // Selection_Table8_Cell2_Value_Model
      // 
      Selection_Table8_Cell2_Value_Model.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
      Selection_Table8_Cell2_Value_Model.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", _systemIndoorsSource, "Indoors.Model.Value", "") });
      Selection_Table8_Cell2_Value_Model.EvenStyleName = "EventStyle";
      Selection_Table8_Cell2_Value_Model.Font = new Font("Tahoma", 7F);
      Selection_Table8_Cell2_Value_Model.Location = new Point(83, 0);
      Selection_Table8_Cell2_Value_Model.Multiline = true;
      Selection_Table8_Cell2_Value_Model.Name = "Selection_Table8_Cell2_Value_Model";
      Selection_Table8_Cell2_Value_Model.OddStyleName = "OddStyle";
      Selection_Table8_Cell2_Value_Model.Padding = new DevExpress.XtraPrinting.PaddingInfo(1, 0, 0, 0, 100F);
      Selection_Table8_Cell2_Value_Model.ParentStyleUsing.UseBorders = false;
      Selection_Table8_Cell2_Value_Model.ParentStyleUsing.UseFont = false;
      Selection_Table8_Cell2_Value_Model.Size = new Size(63, 60);
      Selection_Table8_Cell2_Value_Model.Text = "Selection_Table8_Cell2_Value_Model";
      Selection_Table8_Cell2_Value_Model.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
      // 
      // Selection_Table8_Cell3_Value_Cooling
      // 
      Selection_Table8_Cell3_Value_Cooling.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
      Selection_Table8_Cell3_Value_Cooling.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", _systemIndoorsSource, "Indoors.Cooling.CorrectedTotal.Value", "") });
      Selection_Table8_Cell3_Value_Cooling.EvenStyleName = "EventStyle";
      Selection_Table8_Cell3_Value_Cooling.Font = new Font("Tahoma", 7F);
      Selection_Table8_Cell3_Value_Cooling.Location = new Point(146, 0);
      Selection_Table8_Cell3_Value_Cooling.Multiline = true;
      Selection_Table8_Cell3_Value_Cooling.Name = "Selection_Table8_Cell3_Value_Cooling";
      Selection_Table8_Cell3_Value_Cooling.OddStyleName = "OddStyle";
      Selection_Table8_Cell3_Value_Cooling.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
      Selection_Table8_Cell3_Value_Cooling.ParentStyleUsing.UseBorders = false;
      Selection_Table8_Cell3_Value_Cooling.ParentStyleUsing.UseFont = false;
      Selection_Table8_Cell3_Value_Cooling.Size = new Size(67, 60);
      Selection_Table8_Cell3_Value_Cooling.Text = "Selection_Table8_Cell3_Value_Cooling";
      Selection_Table8_Cell3_Value_Cooling.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
      // 
      // Selection_Table8_Cell4_Heading
      // 
      Selection_Table8_Cell4_Heading.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
      Selection_Table8_Cell4_Heading.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", _systemIndoorsSource, "Indoors.Heating.CorrectedTotal.Value", "") });
      Selection_Table8_Cell4_Heading.EvenStyleName = "EventStyle";
      Selection_Table8_Cell4_Heading.Font = new Font("Tahoma", 6F);
      Selection_Table8_Cell4_Heading.Location = new Point(213, 0);
      Selection_Table8_Cell4_Heading.Multiline = true;
      Selection_Table8_Cell4_Heading.Name = "Selection_Table8_Cell4_Heading";
      Selection_Table8_Cell4_Heading.OddStyleName = "OddStyle";
      Selection_Table8_Cell4_Heading.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
      Selection_Table8_Cell4_Heading.ParentStyleUsing.UseBorders = false;
      Selection_Table8_Cell4_Heading.ParentStyleUsing.UseFont = false;
      Selection_Table8_Cell4_Heading.Size = new Size(67, 60);
      Selection_Table8_Cell4_Heading.Text = "Selection_Table8_Cell4_Heading";
      Selection_Table8_Cell4_Heading.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
      // 
      // Selection_Table8_Cell5_Value_RC
      // 
      Selection_Table8_Cell5_Value_RC.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
      Selection_Table8_Cell5_Value_RC.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", _systemIndoorsSource, "Indoors.ControlSystem.Rc.Value", "") });
      Selection_Table8_Cell5_Value_RC.EvenStyleName = "EventStyle";
      Selection_Table8_Cell5_Value_RC.Font = new Font("Tahoma", 6F);
      Selection_Table8_Cell5_Value_RC.Location = new Point(280, 0);
      Selection_Table8_Cell5_Value_RC.Multiline = true;
      Selection_Table8_Cell5_Value_RC.Name = "Selection_Table8_Cell5_Value_RC";
      Selection_Table8_Cell5_Value_RC.OddStyleName = "OddStyle";
      Selection_Table8_Cell5_Value_RC.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
      Selection_Table8_Cell5_Value_RC.ParentStyleUsing.UseBorders = false;
      Selection_Table8_Cell5_Value_RC.ParentStyleUsing.UseBorderWidth = false;
      Selection_Table8_Cell5_Value_RC.ParentStyleUsing.UseFont = false;
      Selection_Table8_Cell5_Value_RC.Size = new Size(52, 60);
      Selection_Table8_Cell5_Value_RC.Text = "Selection_Table8_Cell5_Value_RC";
      Selection_Table8_Cell5_Value_RC.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
      // 
      // Selection_Table8_Cell7_Value_T10
      // 
      Selection_Table8_Cell7_Value_T10.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
      Selection_Table8_Cell7_Value_T10.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", _systemIndoorsSource, "Indoors.ControlSystem.T10.Value", "") });
      Selection_Table8_Cell7_Value_T10.EvenStyleName = "EventStyle";
      Selection_Table8_Cell7_Value_T10.Font = new Font("Tahoma", 6F);
      Selection_Table8_Cell7_Value_T10.Location = new Point(332, 0);
      Selection_Table8_Cell7_Value_T10.Multiline = true;
      Selection_Table8_Cell7_Value_T10.Name = "Selection_Table8_Cell7_Value_T10";
      Selection_Table8_Cell7_Value_T10.OddStyleName = "OddStyle";
      Selection_Table8_Cell7_Value_T10.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
      Selection_Table8_Cell7_Value_T10.ParentStyleUsing.UseBorders = false;
      Selection_Table8_Cell7_Value_T10.ParentStyleUsing.UseFont = false;
      Selection_Table8_Cell7_Value_T10.Size = new Size(50, 60);
      Selection_Table8_Cell7_Value_T10.Text = "Selection_Table8_Cell7_Value_T10";
      Selection_Table8_Cell7_Value_T10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
      // 
      // Selection_Table8_Cell8_RS
      // 
      Selection_Table8_Cell8_RS.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
      Selection_Table8_Cell8_RS.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", _systemIndoorsSource, "Indoors.ControlSystem.Rs.Value", "") });
      Selection_Table8_Cell8_RS.EvenStyleName = "EventStyle";
      Selection_Table8_Cell8_RS.Font = new Font("Tahoma", 6F);
      Selection_Table8_Cell8_RS.Location = new Point(382, 0);
      Selection_Table8_Cell8_RS.Multiline = true;
      Selection_Table8_Cell8_RS.Name = "Selection_Table8_Cell8_RS";
      Selection_Table8_Cell8_RS.OddStyleName = "OddStyle";
      Selection_Table8_Cell8_RS.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
      Selection_Table8_Cell8_RS.ParentStyleUsing.UseBorders = false;
      Selection_Table8_Cell8_RS.ParentStyleUsing.UseFont = false;
      Selection_Table8_Cell8_RS.Size = new Size(48, 60);
      Selection_Table8_Cell8_RS.Text = "Selection_Table8_Cell8_RS";
      Selection_Table8_Cell8_RS.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
      // 
      // xrTableCell8
      // 
      xrTableCell8.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
      xrTableCell8.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", _systemIndoorsSource, "Indoors.ControlSystem.Ia.Value", "") });
      xrTableCell8.Font = new Font("Tahoma", 7F);
      xrTableCell8.Location = new Point(430, 0);
      xrTableCell8.Multiline = true;
      xrTableCell8.Name = "xrTableCell8";
      xrTableCell8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
      xrTableCell8.ParentStyleUsing.UseBorders = false;
      xrTableCell8.ParentStyleUsing.UseFont = false;
      xrTableCell8.Size = new Size(48, 60);
      xrTableCell8.Text = "xrTableCell8";
      xrTableCell8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
      // 
      // Selection_Table8_Cell9_Value_Panel
      // 
      Selection_Table8_Cell9_Value_Panel.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
      Selection_Table8_Cell9_Value_Panel.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", _systemIndoorsSource, "Indoors.Accessories.Panel.Value", "") });
      Selection_Table8_Cell9_Value_Panel.EvenStyleName = "EventStyle";
      Selection_Table8_Cell9_Value_Panel.Font = new Font("Tahoma", 8.5F);
      Selection_Table8_Cell9_Value_Panel.Location = new Point(478, 0);
      Selection_Table8_Cell9_Value_Panel.Multiline = true;
      Selection_Table8_Cell9_Value_Panel.Name = "Selection_Table8_Cell9_Value_Panel";
      Selection_Table8_Cell9_Value_Panel.OddStyleName = "OddStyle";
      Selection_Table8_Cell9_Value_Panel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
      Selection_Table8_Cell9_Value_Panel.ParentStyleUsing.UseBorders = false;
      Selection_Table8_Cell9_Value_Panel.Size = new Size(60, 60);
      Selection_Table8_Cell9_Value_Panel.Text = "Selection_Table8_Cell9_Value_Panel";
      Selection_Table8_Cell9_Value_Panel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
      // 
      // Selection_Table8_Cell10_Value_OfCoil
      // 
      Selection_Table8_Cell10_Value_OfCoil.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
      Selection_Table8_Cell10_Value_OfCoil.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", _systemIndoorsSource, "Indoors.Accessories.TemperatureControl.Value", "") });
      Selection_Table8_Cell10_Value_OfCoil.EvenStyleName = "EventStyle";
      Selection_Table8_Cell10_Value_OfCoil.Font = new Font("Tahoma", 8.5F);
      Selection_Table8_Cell10_Value_OfCoil.Location = new Point(538, 0);
      Selection_Table8_Cell10_Value_OfCoil.Multiline = true;
      Selection_Table8_Cell10_Value_OfCoil.Name = "Selection_Table8_Cell10_Value_OfCoil";
      Selection_Table8_Cell10_Value_OfCoil.OddStyleName = "OddStyle";
      Selection_Table8_Cell10_Value_OfCoil.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
      Selection_Table8_Cell10_Value_OfCoil.ParentStyleUsing.UseBorders = false;
      Selection_Table8_Cell10_Value_OfCoil.Size = new Size(74, 60);
      Selection_Table8_Cell10_Value_OfCoil.Text = "Selection_Table8_Cell10_Value_OfCoil";
      Selection_Table8_Cell10_Value_OfCoil.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
      // 
      // Selection_Table8_Cell11_Value_External
      // 
      Selection_Table8_Cell11_Value_External.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
      Selection_Table8_Cell11_Value_External.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", _systemIndoorsSource, "Indoors.Accessories.ExpansionValue.Value", "") });
      Selection_Table8_Cell11_Value_External.EvenStyleName = "EventStyle";
      Selection_Table8_Cell11_Value_External.Font = new Font("Tahoma", 7F);
      Selection_Table8_Cell11_Value_External.Location = new Point(612, 0);
      Selection_Table8_Cell11_Value_External.Multiline = true;
      Selection_Table8_Cell11_Value_External.Name = "Selection_Table8_Cell11_Value_External";
      Selection_Table8_Cell11_Value_External.OddStyleName = "OddStyle";
      Selection_Table8_Cell11_Value_External.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
      Selection_Table8_Cell11_Value_External.ParentStyleUsing.UseBorders = false;
      Selection_Table8_Cell11_Value_External.ParentStyleUsing.UseFont = false;
      Selection_Table8_Cell11_Value_External.Size = new Size(63, 60);
      Selection_Table8_Cell11_Value_External.Text = "Selection_Table8_Cell11_Value_External";
      Selection_Table8_Cell11_Value_External.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
      // 
      // PageHeader
      // 
      PageHeader.Controls.AddRange(new XRControl[] { xrTable1 });
      PageHeader.Font = new Font("Tahoma", 8.5F, ((FontStyle)(FontStyle.Regular)), GraphicsUnit.Point, ((Byte)(204)));
      PageHeader.Height = 50;
      PageHeader.Name = "PageHeader";
      PageHeader.ParentStyleUsing.UseBorders = false;
      PageHeader.ParentStyleUsing.UseBorderWidth = false;
      PageHeader.ParentStyleUsing.UseFont = false;
      // 
      // xrTable1
      // 
      xrTable1.BackColor = Color.FromArgb(219, 229, 241);
      xrTable1.Borders = DevExpress.XtraPrinting.BorderSide.Right;
      xrTable1.Font = new Font("Tahoma", 8.5F, ((FontStyle)(FontStyle.Regular)), GraphicsUnit.Point, ((Byte)(204)));
      xrTable1.Location = new Point(0, 0);
      xrTable1.Name = "xrTable1";
      xrTable1.ParentStyleUsing.UseBackColor = false;
      xrTable1.ParentStyleUsing.UseBorders = false;
      xrTable1.ParentStyleUsing.UseBorderWidth = false;
      xrTable1.ParentStyleUsing.UseFont = false;
      xrTable1.Rows.AddRange(new XRTableRow[] { xrTableRow1 });
      xrTable1.Size = new Size(675, 50);
      // 
      // xrTableRow1
      // 
      xrTableRow1.Cells.AddRange(new XRTableCell[] { xrTableCell1, xrTableCell2, xrTableCell4, xrTableCell5, xrTableCell3 });
      xrTableRow1.Font = new Font("Tahoma", 8.5F, ((FontStyle)(FontStyle.Regular)), GraphicsUnit.Point, ((Byte)(204)));
      xrTableRow1.Name = "xrTableRow1";
      xrTableRow1.ParentStyleUsing.UseFont = false;
      xrTableRow1.Size = new Size(675, 50);
      // 
      // xrTableCell1
      // 
      xrTableCell1.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
      xrTableCell1.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", _systemIndoorsSource, "Indoors.Type.Name", "") });
      xrTableCell1.Font = new Font("Tahoma", 8.5F, ((FontStyle)(FontStyle.Regular)), GraphicsUnit.Point, ((Byte)(204)));
      xrTableCell1.Location = new Point(0, 0);
      xrTableCell1.Multiline = true;
      xrTableCell1.Name = "xrTableCell1";
      xrTableCell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
      xrTableCell1.ParentStyleUsing.UseBorders = false;
      xrTableCell1.ParentStyleUsing.UseBorderWidth = false;
      xrTableCell1.ParentStyleUsing.UseFont = false;
      xrTableCell1.Size = new Size(83, 50);
      xrTableCell1.Text = "xrTableCell1";
      xrTableCell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;

      // 
      // xrTableCell2
      // 
      xrTableCell2.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
      xrTableCell2.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", _systemIndoorsSource, "Indoors.Model.Name", "") });
      xrTableCell2.Font = new Font("Tahoma", 8.5F, ((FontStyle)(FontStyle.Regular)), GraphicsUnit.Point, ((Byte)(204)));
      xrTableCell2.Location = new Point(83, 0);
      xrTableCell2.Multiline = true;
      xrTableCell2.Name = "xrTableCell2";
      xrTableCell2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
      xrTableCell2.ParentStyleUsing.UseBorders = false;
      xrTableCell2.ParentStyleUsing.UseBorderWidth = false;
      xrTableCell2.ParentStyleUsing.UseFont = false;
      xrTableCell2.Size = new Size(63, 50);
      xrTableCell2.Text = "xrTableCell2";
      xrTableCell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
      // 
      // xrTableCell4
      // 
      
      xrTableCell4.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
      xrTableCell4.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", _systemIndoorsSource, "Indoors.Label_Cooling", "") });
      xrTableCell4.Font = new Font("Tahoma", 8.5F, ((FontStyle)(FontStyle.Regular)), GraphicsUnit.Point, ((Byte)(204)));
      xrTableCell4.Location = new Point(146, 0);
      xrTableCell4.Multiline = true;
      xrTableCell4.Name = "xrTableCell4";
      xrTableCell4.Padding = new DevExpress.XtraPrinting.PaddingInfo(1, 1, 0, 0, 100F);
      xrTableCell4.ParentStyleUsing.UseBorders = false;
      xrTableCell4.ParentStyleUsing.UseBorderWidth = false;
      xrTableCell4.ParentStyleUsing.UseFont = false;
      xrTableCell4.Size = new Size(67, 50);
      xrTableCell4.Text = "xrTableCell4";
      xrTableCell4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
      // 
      // xrTableCell5
      // 
      xrTableCell5.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
      xrTableCell5.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", _systemIndoorsSource, "Indoors.Label_Heating", "") });
      xrTableCell5.Font = new Font("Tahoma", 8.5F);
      xrTableCell5.Location = new Point(213, 0);
      xrTableCell5.Multiline = true;
      xrTableCell5.Name = "xrTableCell5";
      xrTableCell5.Padding = new DevExpress.XtraPrinting.PaddingInfo(1, 1, 0, 0, 100F);
      xrTableCell5.ParentStyleUsing.UseBorders = false;
      xrTableCell5.ParentStyleUsing.UseBorderWidth = false;
      xrTableCell5.ParentStyleUsing.UseFont = false;
      xrTableCell5.Size = new Size(67, 50);
      xrTableCell5.Text = "xrTableCell5";
      xrTableCell5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
      // 
      // xrTableCell3
      // 
      xrTableCell3.Controls.AddRange(new XRControl[] { xrTable2 });
      xrTableCell3.Location = new Point(280, 0);
      xrTableCell3.Name = "xrTableCell3";
      xrTableCell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
      xrTableCell3.Size = new Size(395, 50);
      xrTableCell3.Text = "xrTableCell3";
      // 
      // xrTable2
      // 
      xrTable2.Borders = DevExpress.XtraPrinting.BorderSide.Left;
      xrTable2.Font = new Font("Tahoma", 8.5F, ((FontStyle)(FontStyle.Regular)), GraphicsUnit.Point, ((Byte)(204)));
      xrTable2.Location = new Point(0, 0);
      xrTable2.Name = "xrTable2";
      xrTable2.ParentStyleUsing.UseBorders = false;
      xrTable2.ParentStyleUsing.UseBorderWidth = false;
      xrTable2.ParentStyleUsing.UseFont = false;
      xrTable2.Rows.AddRange(new XRTableRow[] { xrTableRow2, xrTableRow3 });
      xrTable2.Size = new Size(398, 50);
      // 
      // xrTableRow2
      // 
      xrTableRow2.Cells.AddRange(new XRTableCell[] { xrTableCell6, xrTableCell7 });
      xrTableRow2.Font = new Font("Tahoma", 8.5F, ((FontStyle)(FontStyle.Regular)), GraphicsUnit.Point, ((Byte)(204)));
      xrTableRow2.Name = "xrTableRow2";
      xrTableRow2.ParentStyleUsing.UseFont = false;
      xrTableRow2.Size = new Size(398, 25);
      // 
      // xrTableCell6
      // 
      xrTableCell6.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
      xrTableCell6.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", _systemIndoorsSource, "Indoors.Label_controlSystem", "") });
      xrTableCell6.Font = new Font("Tahoma", 8.5F, ((FontStyle)(FontStyle.Regular)), GraphicsUnit.Point, ((Byte)(204)));
      xrTableCell6.Location = new Point(0, 0);
      xrTableCell6.Multiline = true;
      xrTableCell6.Name = "xrTableCell6";
      xrTableCell6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
      xrTableCell6.ParentStyleUsing.UseBorders = false;
      xrTableCell6.ParentStyleUsing.UseBorderWidth = false;
      xrTableCell6.ParentStyleUsing.UseFont = false;
      xrTableCell6.Size = new Size(198, 25);
      xrTableCell6.Text = "xrTableCell6";
      xrTableCell6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
      // 
      // xrTableCell7
      // 
      xrTableCell7.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
      xrTableCell7.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", _systemIndoorsSource, "Indoors.Label_accessories", "") });
      xrTableCell7.Font = new Font("Tahoma", 8.5F, ((FontStyle)(FontStyle.Regular)), GraphicsUnit.Point, ((Byte)(204)));
      xrTableCell7.Location = new Point(198, 0);
      xrTableCell7.Multiline = true;
      xrTableCell7.Name = "xrTableCell7";
      xrTableCell7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
      xrTableCell7.ParentStyleUsing.UseBorders = false;
      xrTableCell7.ParentStyleUsing.UseBorderWidth = false;
      xrTableCell7.ParentStyleUsing.UseFont = false;
      xrTableCell7.Size = new Size(200, 25);
      xrTableCell7.Text = "xrTableCell7";
      xrTableCell7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
      // 
      // xrTableRow3
      // 
      xrTableRow3.BorderWidth = 0;
      xrTableRow3.Cells.AddRange(new XRTableCell[] { xrTableCell15, xrTableCell11, xrTableCell14, xrTableCell12, xrTableCell10, xrTableCell16, xrTableCell13 });
      xrTableRow3.Font = new Font("Tahoma", 8.5F, ((FontStyle)(FontStyle.Regular)), GraphicsUnit.Point, ((Byte)(204)));
      xrTableRow3.Name = "xrTableRow3";
      xrTableRow3.ParentStyleUsing.UseFont = false;
      xrTableRow3.Size = new Size(398, 25);
      // 
      // xrTableCell15
      // 
      xrTableCell15.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
      xrTableCell15.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", _systemIndoorsSource, "Indoors.ControlSystem.Rc.Name", "") });
      xrTableCell15.Font = new Font("Tahoma", 8.5F);
      xrTableCell15.Location = new Point(0, 0);
      xrTableCell15.Multiline = true;
      xrTableCell15.Name = "xrTableCell15";
      xrTableCell15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
      xrTableCell15.ParentStyleUsing.UseBorders = false;
      xrTableCell15.ParentStyleUsing.UseBorderWidth = false;
      xrTableCell15.ParentStyleUsing.UseFont = false;
      xrTableCell15.Size = new Size(52, 25);
      xrTableCell15.Text = "xrTableCell15";
      xrTableCell15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
      // 
      // xrTableCell11
      // 
      xrTableCell11.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
      xrTableCell11.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", _systemIndoorsSource, "Indoors.ControlSystem.T10.Name", "") });
      xrTableCell11.Font = new Font("Tahoma", 8.5F, ((FontStyle)(FontStyle.Regular)), GraphicsUnit.Point, ((Byte)(204)));
      xrTableCell11.Location = new Point(52, 0);
      xrTableCell11.Multiline = true;
      xrTableCell11.Name = "xrTableCell11";
      xrTableCell11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
      xrTableCell11.ParentStyleUsing.UseBorders = false;
      xrTableCell11.ParentStyleUsing.UseBorderWidth = false;
      xrTableCell11.ParentStyleUsing.UseFont = false;
      xrTableCell11.Size = new Size(50, 25);
      xrTableCell11.Text = "xrTableCell11";
      xrTableCell11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
      // 
      // xrTableCell14
      // 
      xrTableCell14.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
      xrTableCell14.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", _systemIndoorsSource, "Indoors.ControlSystem.Rs.Name", "") });
      xrTableCell14.Font = new Font("Tahoma", 8.5F, ((FontStyle)(FontStyle.Regular)), GraphicsUnit.Point, ((Byte)(204)));
      xrTableCell14.Location = new Point(102, 0);
      xrTableCell14.Multiline = true;
      xrTableCell14.Name = "xrTableCell14";
      xrTableCell14.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
      xrTableCell14.ParentStyleUsing.UseBorders = false;
      xrTableCell14.ParentStyleUsing.UseBorderWidth = false;
      xrTableCell14.ParentStyleUsing.UseFont = false;
      xrTableCell14.Size = new Size(48, 25);
      xrTableCell14.Text = "xrTableCell14";
      xrTableCell14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
      // 
      // xrTableCell12
      // 
      xrTableCell12.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
      xrTableCell12.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", _systemIndoorsSource, "Indoors.Label_InterfaceAdaptor", "") });
      xrTableCell12.Font = new Font("Tahoma", 8.5F, ((FontStyle)(FontStyle.Regular)), GraphicsUnit.Point, ((Byte)(204)));
      xrTableCell12.Location = new Point(150, 0);
      xrTableCell12.Multiline = true;
      xrTableCell12.Name = "xrTableCell12";
      xrTableCell12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
      xrTableCell12.ParentStyleUsing.UseBorders = false;
      xrTableCell12.ParentStyleUsing.UseBorderWidth = false;
      xrTableCell12.ParentStyleUsing.UseFont = false;
      xrTableCell12.Size = new Size(48, 25);
      xrTableCell12.Text = "xrTableCell12";
      xrTableCell12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
      // 
      // xrTableCell10
      // 
      xrTableCell10.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
      xrTableCell10.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", _systemIndoorsSource, "Indoors.Accessories.Panel.Name", "") });
      xrTableCell10.Font = new Font("Tahoma", 8.5F, ((FontStyle)(FontStyle.Regular)), GraphicsUnit.Point, ((Byte)(204)));
      xrTableCell10.Location = new Point(198, 0);
      xrTableCell10.Multiline = true;
      xrTableCell10.Name = "xrTableCell10";
      xrTableCell10.Padding = new DevExpress.XtraPrinting.PaddingInfo(1, 1, 0, 0, 100F);
      xrTableCell10.ParentStyleUsing.UseBorders = false;
      xrTableCell10.ParentStyleUsing.UseBorderWidth = false;
      xrTableCell10.ParentStyleUsing.UseFont = false;
      xrTableCell10.Size = new Size(60, 25);
      xrTableCell10.Text = "xrTableCell10";
      xrTableCell10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
      // 
      // xrTableCell16
      // 
      xrTableCell16.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
      xrTableCell16.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", _systemIndoorsSource, "Indoors.Accessories.TemperatureControl.Name", "") });
      xrTableCell16.Font = new Font("Tahoma", 8.5F, ((FontStyle)(FontStyle.Regular)), GraphicsUnit.Point, ((Byte)(204)));
      xrTableCell16.Location = new Point(258, 0);
      xrTableCell16.Multiline = true;
      xrTableCell16.Name = "xrTableCell16";
      xrTableCell16.Padding = new DevExpress.XtraPrinting.PaddingInfo(1, 1, 0, 0, 100F);
      xrTableCell16.ParentStyleUsing.UseBorders = false;
      xrTableCell16.ParentStyleUsing.UseBorderWidth = false;
      xrTableCell16.ParentStyleUsing.UseFont = false;
      xrTableCell16.Size = new Size(74, 25);
      xrTableCell16.Text = "xrTableCell16";
      xrTableCell16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
      // 
      // xrTableCell13
      // 
      xrTableCell13.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
      xrTableCell13.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", _systemIndoorsSource, "Indoors.Accessories.ExpansionValue.Name", "") });
      xrTableCell13.Font = new Font("Tahoma", 8.5F, ((FontStyle)(FontStyle.Regular)), GraphicsUnit.Point, ((Byte)(204)));
      xrTableCell13.Location = new Point(332, 0);
      xrTableCell13.Multiline = true;
      xrTableCell13.Name = "xrTableCell13";
      xrTableCell13.Padding = new DevExpress.XtraPrinting.PaddingInfo(1, 1, 0, 0, 100F);
      xrTableCell13.ParentStyleUsing.UseBorders = false;
      xrTableCell13.ParentStyleUsing.UseBorderWidth = false;
      xrTableCell13.ParentStyleUsing.UseFont = false;
      xrTableCell13.Size = new Size(66, 25);
      xrTableCell13.Text = "xrTableCell13";
      xrTableCell13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
      // 
      // PageFooter
      // 
      
      PageFooter.Height = 0;
      PageFooter.Name = "PageFooter";
      // 
      // EventStyle
      // 
      EventStyle.BackColor = Color.White;
      EventStyle.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
      EventStyle.Font = new Font("Tahoma", 7F);
      EventStyle.Name = "EventStyle";
      // 
      // OddStyle
      // 
      OddStyle.BackColor = Color.FromArgb(242, 242, 242);
      OddStyle.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
      OddStyle.Font = new Font("Tahoma", 7F);
      OddStyle.Name = "OddStyle";
      // 
      // EventStyle1
      // 
      EventStyle1.BackColor = Color.White;
      EventStyle1.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
      EventStyle1.Font = new Font("Tahoma", 8.5F, ((FontStyle)(FontStyle.Regular)), GraphicsUnit.Point, ((Byte)(204)));
      EventStyle1.Name = "EventStyle1";
      // 
      // OddStyle1
      // 
      OddStyle1.BackColor = Color.FromArgb(242, 242, 242);
      OddStyle1.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
      OddStyle1.Font = new Font("Tahoma", 8.5F, ((FontStyle)(FontStyle.Regular)), GraphicsUnit.Point, ((Byte)(204)));
      OddStyle1.Name = "OddStyle1";
      // 
      // _indorPageReport
      // 
      Bands.AddRange(new Band[] { Detail, PageHeader, PageFooter });
      Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
      DataMember = "Indoors";
      DataSource = _systemIndoorsSource;
      Margins = new System.Drawing.Printing.Margins(100, 50, 50, 100);
      PageHeight = 1169;
      PageWidth = 827;
      PaperKind = System.Drawing.Printing.PaperKind.A4;
      StyleSheet.AddRange(new XRControlStyle[] { EventStyle, OddStyle, EventStyle1, OddStyle1 });
      ((System.ComponentModel.ISupportInitialize)(Selection_Table8)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(_systemIndoorsSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(xrTable1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(xrTable2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

    }

    #endregion

    private System.Windows.Forms.BindingSource _systemIndoorsSource;
    /// <summary>
    /// Even rows get a white background and odd rows light grey. The "1" pair also draws a left
    /// border, for the picture cell that starts each row.
    /// </summary>
    private XRControlStyle EventStyle;
    private XRControlStyle OddStyle;
    private XRControlStyle EventStyle1;
    private XRControlStyle OddStyle1;
    private XRTable Selection_Table8;
    private XRTableRow Selection_Table8_Row1;
    private XRTableCell Selection_Table8_Cell1_Value_PictureType;
    private XRPictureBox Selection_Table8_PictureBox1;
    private XRTableCell Selection_Table8_Cell2_Value_Model;
    private XRTableCell Selection_Table8_Cell3_Value_Cooling;
    private XRTableCell Selection_Table8_Cell4_Heading;
    private XRTableCell Selection_Table8_Cell5_Value_RC;
    private XRTableCell Selection_Table8_Cell7_Value_T10;
    private XRTableCell Selection_Table8_Cell8_RS;
    private XRTableCell Selection_Table8_Cell9_Value_Panel;
    private XRTableCell Selection_Table8_Cell10_Value_OfCoil;
    private XRTableCell Selection_Table8_Cell11_Value_External;
    private XRTableCell xrTableCell8;
    private XRTable xrTable1;
    private XRTableRow xrTableRow1;
    private XRTableCell xrTableCell1;
    private XRTableCell xrTableCell2;
    private XRTableCell xrTableCell4;
    private XRTableCell xrTableCell5;
    private XRTableCell xrTableCell3;
    private XRTable xrTable2;
    private XRTableRow xrTableRow2;
    private XRTableCell xrTableCell6;
    private XRTableCell xrTableCell7;
    private XRTableRow xrTableRow3;
    private XRTableCell xrTableCell15;
    private XRTableCell xrTableCell11;
    private XRTableCell xrTableCell14;
    private XRTableCell xrTableCell12;
    private XRTableCell xrTableCell10;
    private XRTableCell xrTableCell16;
    private XRTableCell xrTableCell13;
  }
}
